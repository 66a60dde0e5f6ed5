/*
 * Gathers the values for a multi-page wind-analysis report and holds the report's table rows as
 * strings. Fig66A_D_Report_Parameters stores nothing of its own. Each property reads shared state
 * when it is accessed: the settings object GlobalData._GlobalReportAP or the text and option
 * controls exposed on GlobalData. So the report shows whatever those hold at the moment it reads a
 * property. Several string properties come out empty unless the matching options are selected,
 * which lets the report leave those lines out. The other classes are row holders for report pages
 * 2 to 7 and keep preformatted strings unchanged.
 */
using System;
using Microsoft.VisualBasic;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig66A_D
{
    /// <summary>
    /// Read-only view over global report state; every getter recomputes on access, so reading the
    /// same property twice can give different results if the controls change in between.
    /// </summary>
    class Fig66A_D_Report_Parameters
    {

        #region Wind Parameters
        

        /// <summary>
        /// Text chosen by the velocity-pressure option group; see GetQi.
        /// </summary>
        public string Qi
        {
            get
            {
                return GetQi();
            }
        }

        #region Common
        /// <summary>
        /// The Common properties pass values straight through from GlobalData._GlobalReportAP and
        /// do no conversion or validation of their own.
        /// </summary>
        public float Constant
        {
            get
            {
                return GlobalData._GlobalReportAP.Constant;
            }
        }
        public float MeanSeaLevel
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanSeaLevel;
            }
        }
        public float AirDensity
        {
            get
            {
                return GlobalData._GlobalReportAP.AirDensity;
            }
        }
        #endregion Common

        /// <summary>
        /// Enum-like settings such as Category, ExpCategory and Topography are shown by their
        /// ToString text rather than a numeric value.
        /// </summary>
        public string Category
        {
            get
            {
                return GlobalData._GlobalReportAP.Category.ToString();
            }
        }


        public float ImportanceFactor
        {
            get
            {
                return GlobalData._GlobalReportAP.ImportanceFactor;
            }
        }

        public string ExposureCategory
        {
            get
            {
                return GlobalData._GlobalReportAP.ExpCategory.ToString();
            }
        }
        /// <summary>
        /// Looks up the exposure constant by the exposure category's ToString name, so it depends
        /// on that name matching what GetExposureCategoryConstant expects.
        /// </summary>
        public string ExposureCategoryConstant
        {
            get
            {
                return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString());
            }
        }
        public float Alpha
        {
            get
            {
                return GlobalData._GlobalReportAP.Alpha;
            }
        }
        public float Zg
        {
            get
            {
                return GlobalData._GlobalReportAP.Zg;
            }
        }

        public float BasicWindSpeed
        {
            get
            {
                return GlobalData._GlobalReportAP.BasicWindSpeed;
            }
        }

        /// <summary>
        /// Exposed as StructureHeight, but the value comes from MeanRoofHeight.
        /// </summary>
        public float StructureHeight
        {
            get
            {
                return GlobalData._GlobalReportAP.MeanRoofHeight;
            }
        }

        public float Kh
        {
            get
            {
                return GlobalData._GlobalReportAP.Kh;
            }
        }

        /// <summary>
        /// Either "Not Used" or a description of z, depending on the velocity-pressure option; see
        /// GetKz.
        /// </summary>
        public string Kz
        {
            get
            {
                return GetKz();
            }
        }

        /// <summary>
        /// Numeric Kz computed from the height text box only when the second velocity-pressure
        /// option is chosen; see GetKz1.
        /// </summary>
        public string Kz1
        {
            get
            {
                return GetKz1();
            }
        }

        public float Kzth
        {
            get
            {
                return GlobalData._GlobalReportAP.Kzth;
            }
        }

        public string Topography
        {
            get
            {
                return GlobalData._GlobalReportAP.Topography.ToString();
            }
        }

        public float Kd
        {
            get
            {
                return GlobalData._GlobalReportAP.Kd;
            }
        }

        /// <summary>
        /// Fixed value, independent of any global state or user input.
        /// </summary>
        public float G
        {
            get
            {
                return 0.85F;
            }
        }

        //When Enclosure is Partially then Reduction Factor will be added to report.
        public string HiddenReductionFactorLabel
        {
            get
            {
                return GetHiddenReductionFactorLabel();
            }
        }

        /// <summary>
        /// The Hidden* properties together with HiddenReductionFactorLabel form label/value pairs
        /// that are either all filled or all empty, since every one of them tests the same two
        /// option groups.
        /// </summary>
        public string HiddenAogLabel
        {
            get
            {
                return GetHiddenAogLabel();
            }
        }

        public string HiddenAogValue
        {
            get
            {
                return GetHiddenAogValue();
            }
        }

        public string HiddenViLabel
        {
            get
            {
                return GetHiddenViLabel();
            }
        }

        public string HiddenViValue
        {
            get
            {
                return GetHiddenViValue();
            }
        }

        public string HiddenEqualTo
        {
            get
            {
                return GetHiddenEqualTo();
            }
        }

        #endregion Wind Parameters

        #region Main Wind Force Resisting System
        /// <summary>
        /// These three values are parsed from F66 text boxes on every access; empty or non-numeric
        /// text makes Convert.ToSingle throw a FormatException, and parsing follows the current
        /// culture's number format.
        /// </summary>
        public float WinwardHl
        {
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtHl.Text);
            }
        }
        public float WinwardAngle
        {
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtWindward.Text);
            }
        }
        public float LeewardAngle
        {
            get
            {
                return Convert.ToSingle(GlobalData.F66_txtLeeward.Text);
            }
        }
        #endregion Main Wind Force Resisting System

        #region Methods

        /// <summary>
        /// Passes the velocity-pressure option index to GlobalReport.Instance.Choose along with two
        /// captions, one per option, and returns the string Choose gives back.
        /// </summary>
        public string GetQi()
        {
            int index;
            string[] list;
            string val;

            try
            {
                index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);
                list = new string[2]   { ":  qh for GCpi+, qh for GCpi-", ":  qz for GCpi+, qh for GCpi-" };
                val = GlobalReport.Instance.Choose(index, list);
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }

        /// <summary>
        /// Maps the velocity-pressure option to a caption: 1 gives "Not Used", 2 gives the z
        /// description, and any other index leaves the result as string.Empty.
        /// </summary>
        public string GetKz()
        {
            string val = string.Empty;
            int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);

            try
            {
                switch (index)
                {
                    case 1:
                        val = "Not Used";
                        break;
                    case 2:
                        val = "z = highest opening affecting pressure ";
                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }

        /// <summary>
        /// Returns "" unless the second velocity-pressure option is selected; otherwise computes
        /// 2.01 * (z / Zg)^(2 / Alpha) from the height text and formats it with two decimals.
        /// </summary>
        public string GetKz1()
        {
            int index;
            string val;
            float qiqz;
            try
            {
                index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F66_optVelocityPressure);
                val = string.Empty;

                if (index == 2)
                {
                    // Throws FormatException if the height text is empty or not a number, so Kz1
                    // fails rather than returning an empty string in that case.
                    qiqz = Convert.ToSingle(GlobalData.F66_txtQiqz.Text);
                    // Heights below 15 are raised to 15 before use. Example: text "10" with Zg =
                    // 900 and Alpha = 9.5 gives 15 / 900 = 0.01667, raised to 0.2105 is about
                    // 0.4224, times 2.01 is about 0.849, shown as "0.85". Alpha is a float, so 2 /
                    // Alpha is not integer division.
                    val = Convert.ToSingle(2.01 * (Math.Pow((qiqz < 15 ? 15 : qiqz) / GlobalData._GlobalReportAP.Zg, (2 / GlobalData._GlobalReportAP.Alpha)))).ToString("N2");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }


        /// <summary>
        /// Yields the "Reduction Factor, Ri" caption only when the reduction-factor option index is
        /// 1, and then only for the enclosure classification index whose list entry is non-empty;
        /// every other case gives "".
        /// </summary>
        public string GetHiddenReductionFactorLabel()
        {
            int index, ipcIndex;
            string[] list;
            string val;

            try
            {
                // This uses GetRadioButtonGroupSelectedIndex, not the With1 variant used for the
                // enclosure group, and the same pairing appears in every GetHidden* method;
                // changing one helper call changes which option counts as index 1.
                index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if (index == 1 )
                {
                    ipcIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // The list has three entries with only the middle one non-empty, so Choose
                    // decides which enclosure classification shows the label.
                    list = new string[3] {"", "Reduction Factor, Ri", "" };
                    val = GlobalReport.Instance.Choose(ipcIndex, list);
                }
                else
                {
                    val = string.Empty;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }

        /// <summary>
        /// Same gating as GetHiddenReductionFactorLabel, but supplies the Aog caption with its
        /// square-foot unit.
        /// </summary>
        public string GetHiddenAogLabel()
        {
            int index, ipcIndex;
            string[] list;
            string val;

            try
            {
                index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if (index == 1 )
                {
                    ipcIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    list = new string[3] {"", "Aog (sq. ft.)", "" };
                    val = GlobalReport.Instance.Choose(ipcIndex, list);
                }
                else
                {
                    val = string.Empty;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }

        /// <summary>
        /// Same gating, but the middle entry is the Aog text box value reformatted with two
        /// decimals.
        /// </summary>
        public string GetHiddenAogValue()
        {
            int index, ipcIndex;
            float fAog;
            string[] list;
            string val;

            try
            {
                index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if ( index == 1 )
                {
                    ipcIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // The Aog text is parsed before the enclosure index is used, so unparseable
                    // text throws even for a classification whose entry would be empty.
                    fAog = Convert.ToSingle(GlobalData.AP_IPC_txtAog.Text);
                    list = new string[3] {"", fAog.ToString("N2"), "" };
                    val = GlobalReport.Instance.Choose(ipcIndex, list);
                }
                else
                {
                    val = string.Empty;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }

        /// <summary>
        /// Same gating, supplying the Vi caption with its cubic-foot unit.
        /// </summary>
        public string GetHiddenViLabel()
        {
            int index, ipcIndex;
            string[] list;
            string val;

            try
            {
                index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if (index == 1 )
                {
                    ipcIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    list = new string[3] {"", "Vi (cu. ft.)", "" };
                    val = GlobalReport.Instance.Choose(ipcIndex, list);
                }

                else
                {
                    val = string.Empty;
                }              
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }

        /// <summary>
        /// Same gating, with the Vi text box value formatted to two decimals as the middle entry.
        /// </summary>
        public string GetHiddenViValue()
        {
            int index, ipcIndex;
            float fVi;
            string[] list;
            string val;

            try
            {
                index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if (index == 1 )
                {
                    ipcIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // As with Aog, parsing runs whenever the reduction-factor index is 1,
                    // regardless of the enclosure classification selected.
                    fVi = Convert.ToSingle(GlobalData.AP_IPC_txtVi.Text);
                    list = new string[3] {"", fVi.ToString("N2"), "" };
                    val = GlobalReport.Instance.Choose(ipcIndex, list);
                }
                else
                {
                    val = string.Empty;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }

        /// <summary>
        /// Supplies the "=" sign that goes between the hidden labels and values, under the same
        /// two-option gating, so the sign appears and disappears with them.
        /// </summary>
        public string GetHiddenEqualTo()
        {
            int index, ipcIndex;
            string[] list;
            string val;

            try
            {
                index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);

                if ( index == 1 )
                {
                    ipcIndex = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    list = new string[3] {"", "=", "" };
                    val = GlobalReport.Instance.Choose(ipcIndex, list);
                }
                else
                {
                    val = string.Empty;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }

        /// <summary>
        /// Turns the combined-net-pressure check box into the strings "True" or "False"; comparing
        /// with true means any state other than true, including an unset one, yields "False".
        /// </summary>
        public string GetIncludeCombinedNetPressureValue()
        {
            string val;
            try
            {
                if (GlobalData.F66_chkIncludeCombinedNetPressure.IsChecked == true)
                {
                    val = "True";
                }
                else
                {
                    val = "False";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return val;
        }
        #endregion Methods
    }

    /// <summary>
    /// Row for the enclosure-classification table on page 2; unlike the other row classes, its
    /// properties are settable after construction.
    /// </summary>
    class Fig66A_D_Page2_EnclosureClassification_Fields
    {
        public string Heading { get; set; }

        public string GcpiPlus { get; set; }

        public string GcpiMinus { get; set; }

        public string Ri { get; set; }
            
        public string GcpiPlus1 { get; set; }

        public string GcpiMinus1 { get; set; }
    }

    /// <summary>
    /// One row of the page 3 wall pressure coefficient table, with the surface, L/B ratio, Cp and
    /// usage note as display strings.
    /// </summary>
    class Fig66A_D_Page3_WallPressureCoefficient_Fields
    {
        /// <summary>
        /// The string.Empty initial values are always replaced by the constructor, so a null
        /// argument leaves the property null.
        /// </summary>
        private string _surface = string.Empty;
        private string _lb = string.Empty;
        private string _cp = string.Empty;
        private string _useWith = string.Empty;

        /// <summary>
        /// Stores the four strings as given, with no parsing or formatting.
        /// </summary>
        public Fig66A_D_Page3_WallPressureCoefficient_Fields(string surface, string lb, string cp, string useWith)
        {
            _surface = surface;
            _lb = lb;
            _cp = cp;
            _useWith = useWith;
        }

        public string Surface
        {
            get
            {
                return _surface;
            }
        }

        public string Lb
        {
            get
            {
                return _lb;
            }
        }

        public string Cp
        {
            get
            {
                return _cp;
            }
        }

        public string UseWith
        {
            get
            {
                return _useWith;
            }
        }

    }

    /// <summary>
    /// One row of the page 3 design wind pressure table. Each surface carries its Cp, the plus and
    /// minus GCpi values, q, the plus and minus qi values, G, and the resulting plus and minus
    /// pressures.
    /// </summary>
    class Fig66A_D_Page3_DesignWindPressure_Fields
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
        /// Arguments are positional strings of the same type, so swapping two of them compiles
        /// without error and only shows up as wrong values in the report.
        /// </summary>
        public Fig66A_D_Page3_DesignWindPressure_Fields(string surface, string cp, string gcpiPlus, string gcpiMinus, string q, string qiPlus, string qiMinus, string g, string pPlus, string pMinus)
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


        public string Surface
        {
            get
            {
                return _surface;
            }
        }

        public string Cp
        {
            get
            {
                return _cp;
            }
        }

        public string GcpiPlus
        {
            get
            {
                return _gcpiPlus;
            }
        }

        public string GcpiMinus
        {
            get
            {
                return _gcpiMinus;
            }
        }

        public string Q
        {
            get
            {
                return _q;
            }
        }

        public string QiPlus
        {
            get
            {
                return _qiPlus;
            }
        }

        public string QiMinus
        {
            get
            {
                return _qiMinus;
            }
        }

        public string G
        {
            get
            {
                return _g;
            }
        }

        public string PPlus
        {
            get
            {
                return _pPlus;
            }
        }

        public string PMinus
        {
            get
            {
                return _pMinus;
            }
        }
    }

    /// <summary>
    /// One row of the page 4 design wind pressure table, with a single pressure per surface and a
    /// separate underside Cp column.
    /// </summary>
    class Fig66A_D_Page4_DesignWindPressure_Fields
    {
        private string _surface;
        private string _cp; 
        private string _undersideCp; 
        private string _q; 
        private string _g; 
        private string _p; 

        /// <summary>
        /// Stores the six display strings unchanged; formatting is up to the caller.
        /// </summary>
        public Fig66A_D_Page4_DesignWindPressure_Fields(string surface, string cp, string undersideCp, string q, string g, string p)
        {
            _surface = surface;
            _cp = cp; 
            _undersideCp = undersideCp; 
            _q = q; 
            _g = g; 
            _p = p; 
        }

        public string Surface
        {
            get
            {
                return _surface;
            }
        }

        public string Cp
        {
            get
            {
                return _cp;
            }
        }

        public string UndersideCp
        {
            get
            {
                return _undersideCp;
            }
        }

        public string Q
        {
            get
            {
                return _q;
            }
        }

        public string G
        {
            get
            {
                return _g;
            }
        }

        public string P
        {
            get
            {
                return _p;
            }
        }

    }

    /// <summary>
    /// One row of the page 4 combined net pressure table, keyed by side, holding GCpn, the two K
    /// factors, qp and the resulting pp as strings.
    /// </summary>
    class Fig66A_D_Page4_CombinedNetPressure_Fields
    {
        private string _side;
        private string _gCpn;
        private string _kp;
        private string _kpt;
        private string _qp;
        private string _pp;

        public Fig66A_D_Page4_CombinedNetPressure_Fields(string side, string gCpn, string kp, string kpt, string qp, string pp)
        {
            _side = side;
            _gCpn = gCpn;
            _kp = kp;
            _kpt = kpt;
            _qp = qp;
            _pp = pp;
        }

        public string Side
        {
            get
            {
                return _side;
            }
        }

        public string GCpn
        {
            get
            {
                return _gCpn;
            }
        }

        public string Kp
        {
            get
            {
                return _kp;
            }
        }

        public string Kpt
        {
            get
            {
                return _kpt;
            }
        }

        public string Qp
        {
            get
            {
                return _qp;
            }
        }

        public string Pp
        {
            get
            {
                return _pp;
            }
        }
    }

    /// <summary>
    /// One row of the page 5 windward wall table per height. It carries the height's Kz, Kzt and
    /// Kd, q, the plus and minus qi values, Cp, the plus and minus GCpi values, and the resulting
    /// plus and minus pressures.
    /// </summary>
    class Fig66A_D_Page5_DesignWinwardWall_Fields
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
        /// All twelve values are strings, assigned in parameter order to the matching fields.
        /// </summary>
        public Fig66A_D_Page5_DesignWinwardWall_Fields(string height, string kz, string kzt, string kd, string q, string qiPlus, string qiMinus, string cp, string gCpiPlus, string gCpiMinus, string pPlus, string pMinus)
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


        public string Height
        {
            get
            {
                return _height;
            }
        }

        public string Kz
        {
            get
            {
                return _kz;
            }
        }

        public string Kzt
        {
            get
            {
                return _kzt;
            }
        }

        public string Kd
        {
            get
            {
                return _kd;
            }
        }

        public string Q
        {
            get
            {
                return _q;
            }
        }

        public string QiPlus
        {
            get
            {
                return _qiPlus;
            }
        }

        public string QiMinus
        {
            get
            {
                return _qiMinus;
            }
        }

        public string Cp
        {
            get
            {
                return _cp;
            }
        }

        public string GCpiPlus
        {
            get
            {
                return _gCpiPlus;
            }
        }

        public string GCpiMinus
        {
            get
            {
                return _gCpiMinus;
            }
        }

        public string PPlus
        {
            get
            {
                return _pPlus;
            }
        }

        public string PMinus
        {
            get
            {
                return _pMinus;
            }
        }
    }

    /// <summary>
    /// One row of the page 6 design wind force table: the height, tributary area and pressure, with
    /// the force, shear and moment given as strings.
    /// </summary>
    class Fig66A_D_Page6_DesignWindForces_Fields
    {
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        private string _shear;
        private string _moment;

        /// <summary>
        /// Stores the strings unchanged; any running totals in the shear or moment columns come
        /// from the caller.
        /// </summary>
        public Fig66A_D_Page6_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        public string Height
        {
            get
            {
                return _height;
            }
        }

        public string Area
        {
            get
            {
                return _area;
            }
        }

        public string P
        {
            get
            {
                return _p;
            }
        }

        public string Force
        {
            get
            {
                return _force;
            }
        }

        public string Shear
        {
            get
            {
                return _shear;
            }
        }

        public string Moment
        {
            get
            {
                return _moment;
            }
        }
     
    }


    /// <summary>
    /// Same columns as the page 6 row class but a separate type for page 7, so the two tables can
    /// be bound and changed independently.
    /// </summary>
    class Fig66A_D_Page7_DesignWindForces_Fields
    {
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        private string _shear;
        private string _moment;

        /// <summary>
        /// Stores the six display strings as given, in the same parameter order as the page 6
        /// constructor.
        /// </summary>
        public Fig66A_D_Page7_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        public string Height
        {
            get
            {
                return _height;
            }
        }

        public string Area
        {
            get
            {
                return _area;
            }
        }

        public string P
        {
            get
            {
                return _p;
            }
        }

        public string Force
        {
            get
            {
                return _force;
            }
        }

        public string Shear
        {
            get
            {
                return _shear;
            }
        }

        public string Moment
        {
            get
            {
                return _moment;
            }
        }

    }

}
