/*
 * Supplies the values a wind-load report binds to. One class exposes read-only properties that
 * either read straight through to fields of GlobalData._GlobalReportAP or build display strings
 * from the current state of radio-button groups and text boxes held in GlobalData. The remaining
 * classes are row records whose constructors take already formatted strings and expose them only
 * through getters, one class per report table. Nothing is cached: every property recomputes on
 * each read, so the report sees the UI state as it is at that moment, and text boxes are parsed
 * only then. Parse or lookup failures caught in the methods are rethrown to whoever reads the
 * property.
 */
using System;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig67A_G
{
    #region Report Parameters

    /// <summary>
    /// Holds no fields of its own; every property either forwards to GlobalData._GlobalReportAP or
    /// calls one of the Get methods below. This means two reads of the same property can differ if
    /// the shared analysis data or the form selections change in between.
    /// </summary>
    class Fig67A_G_Report_Parameters
    {
        /// <summary>
        /// Return Qi given it's qh or qz.
        /// </summary>
        public String Qi
        {
            get
            {
                return GetQi();
            }
        }
        /// <summary>
        /// This and the plain float or string properties that follow read
        /// GlobalData._GlobalReportAP on each access. They return whatever is stored there at that
        /// moment rather than a value captured when this object was built.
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
        public String Category
        {
            get
            {
                return GlobalData._GlobalReportAP.Category;
            }
        }
        public float ImportanceFactor
        {
            get
            {
                return GlobalData._GlobalReportAP.ImportanceFactor;
            }
        }
        public String ExposureCategory
        {
            get
            {
                return GlobalData._GlobalReportAP.ExpCategory;
            }
        }
        /// <summary>
        /// Passes the stored exposure category to GetExposureCategoryConstant on the shared
        /// analysis object and returns that method's result. ExpCategory is already a String, so
        /// the ToString call hands over the same text.
        /// </summary>
        public String ExposureCategoryConstant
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
        /// Reports the shared MeanRoofHeight value under the name StructureHeight, so any report
        /// field bound to StructureHeight shows the mean roof height.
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
        public String Kzz
        {
            get
            {
                return GetKzz();
            }
        }
        public String Kzz1
        {
            get
            {
                return GetKzz1();
            }
        }
        /// <summary>
        /// Returns the shared Kzth value, not a value computed per height.
        /// </summary>
        public float Kzt
        {
            get
            {
                return GlobalData._GlobalReportAP.Kzth;
            }
        }
        public String Topography
        {
            get
            {
                return GlobalData._GlobalReportAP.Topography;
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
        /// Fixed at 0.85 in this class rather than read from the shared analysis data, so changing
        /// it here changes only what the report shows.
        /// </summary>
        public float G
        {
            get { return 0.85F; }
        }
        /// <summary>
        /// This property and the other Hidden properties below each call a matching Get method.
        /// That method returns an empty string unless the reduction-factor group's selected index
        /// is 1, so the related report fields print as blank otherwise.
        /// </summary>
        public String HiddenReductionFactorLabel
        {
            get
            {
                return GetHiddenReductionFactorLabel();
            }
        }
        public String HiddenAogLabel
        {
            get
            {
                return GetHiddenAogLabel();
            }
        }
        public String HiddenAogValue
        {
            get
            {
                return GetHiddenAogValue();
            }
        }
        public String HiddenViLabel
        {
            get
            {
                return GetHiddenViLabel();
            }
        }
        public String HiddenViValue
        {
            get
            {
                return GetHiddenViValue();
            }
        }
        public String HiddenEqualTo
        {
            get
            {
                return GetHiddenEqualTo();
            }
        }
        /// <summary>
        /// Chooses the Kz caption from the F67_optVelocityPressure group. The same group index
        /// drives GetKzz1 and GetQi, so the three captions always describe the same option.
        /// </summary>
        public String GetKzz()
        {
            try
            {
                String[] strKz = { "Not Used", "z = highest opening affecting pressure " };
                // The WithWith1 variant of the index lookup is used for this group, while the
                // reduction-factor checks further down use GetRadioButtonGroupSelectedIndex; the
                // two lookups are not interchangeable when matching indexes to arrays.
                int bt = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
                return GlobalReport.Instance.Choose(bt, strKz);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Produces the Kz value text only when the velocity-pressure group's index is 2. For any
        /// other index it returns String.Empty, and the text box is never parsed.
        /// </summary>
        public String GetKzz1()
        {
            try
            {
                int bt = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
                String value = String.Empty;
                if (bt == 2)
                {
                    // Convert.ToSingle throws FormatException for text that is not a number, and
                    // that exception reaches the property's caller through the rethrow.
                    float hi = Convert.ToSingle(GlobalData.F67_txtQiqz.Text);
                    // Computes 2.01 times (height / Zg) raised to 2 / Alpha, with the height
                    // raised to at least 15, then formats it to two decimals. Alpha is a float, so
                    // 2 / Alpha is floating-point division. Example: entered 10 becomes 15; with
                    // Zg 900 and Alpha 9.5, 15/900 = 0.01667, exponent 0.2105, power 0.4223, times
                    // 2.01 gives 0.849, shown as "0.85".
                    value = Convert.ToSingle(2.01 * Math.Pow((hi < 15 ? 15 : hi) / GlobalData._GlobalReportAP.Zg, 2 / GlobalData._GlobalReportAP.Alpha)).ToString("N2");
                }
                return value;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #region Hidden Variable

        /// <summary>
        /// Returns the reduction-factor label text, or an empty string when the reduction-factor
        /// group's index is not 1.
        /// </summary>
        public String GetHiddenReductionFactorLabel()
        {
            try
            {
                int bt = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (bt == 1)
                {
                    // Second gate: the enclosure-classification index selects from a three-entry
                    // array in which only the middle entry is non-empty. The label therefore
                    // appears only for the classification that Choose maps to that middle entry.
                    int bt1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    String[] strBlank = { "", "Reduction Factor, Ri", "" };
                    return GlobalReport.Instance.Choose(bt1, strBlank);
                }
                return string.Empty;            
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Same two-level gating as GetHiddenReductionFactorLabel, returning the opening-area label
        /// instead.
        /// </summary>
        public String GetHiddenAogLabel()
        {
            try
            {
                int bt = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (bt == 1)
                {
                    int bt1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    String[] strBlank = { "", "Aog (sq. ft.)", "" };
                    return GlobalReport.Instance.Choose(bt1, strBlank);
                }
                return string.Empty;     
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Same gating, but returns the opening-area number from AP_IPC_txtAog formatted to two
        /// decimals.
        /// </summary>
        public String GetHiddenAogValue()
        {
            try
            {
                int bt = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (bt == 1)
                {
                    int bt1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // Parsing happens as soon as the reduction-factor index is 1, before Choose
                    // runs. A non-numeric entry therefore throws even when the enclosure index
                    // would have picked a blank entry.
                    float f = Convert.ToSingle(GlobalData.AP_IPC_txtAog.Text);
                    String[] strBlank = { "", f.ToString("N2"), "" };
                    return GlobalReport.Instance.Choose(bt1, strBlank);
                }
                return string.Empty;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Same gating as the other hidden labels, returning the internal-volume label text.
        /// </summary>
        public String GetHiddenViLabel()
        {
            try
            {
                int bt = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (bt == 1)
                {
                    int bt1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    String[] strBlank = { "", "Vi (cu. ft.)", "" };
                    return GlobalReport.Instance.Choose(bt1, strBlank);
                }
                return string.Empty;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Same gating, returning the internal-volume number from AP_IPC_txtVi formatted to two
        /// decimals.
        /// </summary>
        public String GetHiddenViValue()
        {
            try
            {
                int bt = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (bt == 1)
                {
                    int bt1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // As with the opening area, the text is parsed before the enclosure index is
                    // applied, so bad input fails whenever the reduction-factor index is 1.
                    float f = Convert.ToSingle(GlobalData.AP_IPC_txtVi.Text);
                    String[] strBlank = { "", f.ToString("N2"), "" };
                    return GlobalReport.Instance.Choose(bt1, strBlank);
                }
                return string.Empty;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns the "=" sign that sits between the hidden labels and values. It uses the same
        /// two-level gating, so the sign is shown exactly when the matching label and value are
        /// shown.
        /// </summary>
        public String GetHiddenEqualTo()
        {
            try
            {
                int bt = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (bt == 1)
                {
                    int bt1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    String[] strBlank = { "", "=", "" };
                    return GlobalReport.Instance.Choose(bt1, strBlank);
                }
                return string.Empty;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Return Qi given it's equation.
        /// </summary>
        public String GetQi()
        {
            try
            {
                // Uses the same group and WithWith1 index lookup as GetKzz, keeping this caption
                // consistent with the Kz caption and value.
                int bt = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);                
                // The two captions differ only in the positive-pressure case: qh in the first, qz
                // in the second. The negative case uses qh in both.
                String[] strBlank = { ":  qh for GCpi+, qh for GCpi-", ":  qz for GCpi+, qh for GCpi-" };
                return GlobalReport.Instance.Choose(bt, strBlank);                
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }      

        #endregion
    }

    #endregion

    #region Recordsets

    /// <summary>
    /// Row record for the internal pressure coefficient table. It holds two plus and minus GCpi
    /// pairs around an Ri value. All six values are strings set once in the constructor and exposed
    /// read-only, so rows must be fully formatted before they are built.
    /// </summary>
    class Fig67A_G_Page2_InternalPressureCoefficient_Fields
    {
        /// <summary>
        /// Stores its arguments as given, with no null check or parsing. A null passed in is
        /// returned as null by the matching getter.
        /// </summary>
        public Fig67A_G_Page2_InternalPressureCoefficient_Fields(String heading, String gcpiPlus, String gcpiMinus, String ri, String gcpiPlus1, String gcpiMinus1)
        {
            _heading = heading;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _ri = ri;
            _gcpiPlus1 = gcpiPlus1;
            _gcpiMinus1 = gcpiMinus1;
        }

        private string _heading;
        public string Heading
        {
            get { return _heading; }
        }

        private string _gcpiPlus;
        public string GcpiPlus
        {
            get { return _gcpiPlus; }
        }
        
        private string _gcpiMinus;
        public string GcpiMinus
        {
            get { return _gcpiMinus; }
        }

        private string _ri;
        public string Ri
        {
            get { return _ri; }
        }

        private string _gcpiPlus1;
        public string GcpiPlus1
        {
            get { return _gcpiPlus1; }
        }

        private string _gcpiMinus1;
        public string GcpiMinus1
        {
            get { return _gcpiMinus1; }
        }

    }

    /// <summary>
    /// Row record for the external pressure coefficient table, one row per angle. It carries Cp,
    /// the internal coefficient pair, q and its plus and minus qi values, the gust factor and the
    /// resulting plus and minus pressures, all as preformatted strings.
    /// </summary>
    class Fig67A_G_Page3_ExternalPressureCoefficient_Fields
    {

        /// <summary>
        /// Assigns the ten arguments in parameter order. Callers must pass them in exactly that
        /// order, because every parameter is a String and a swap compiles without error.
        /// </summary>
        public Fig67A_G_Page3_ExternalPressureCoefficient_Fields(String angle, String cp, String gCpiPlus, String gCpiMinus, String q, String qiPlus, String qiMinus, String g, String pPlus, String pMinus)
        {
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

        private string _angle;
        public string Angle
        {
            get { return _angle; }
        }
        private string _cp;
        public string Cp
        {
            get { return _cp; }
        }
        private string _gCpiPlus;
        public string GCpiPlus
        {
            get { return _gCpiPlus; }
        }
        private string _gCpiMinus;
        public string GCpiMinus
        {
            get { return _gCpiMinus; }
        }
        private string _q;
        public string Q
        {
            get { return _q; }
        }
        private string _qiPlus;
        public string QiPlus
        {
            get { return _qiPlus; }
        }
        private string _qiMinus;
        public string QiMinus
        {
            get { return _qiMinus; }
        }
        private string _g;
        public string G
        {
            get { return _g; }
        }
        private string _pPlus;
        public string PPlus
        {
            get { return _pPlus; }
        }
        private string _pMinus;
        public string PMinus
        {
            get { return _pMinus; }
        }
    }

    /// <summary>
    /// Row record for the wall coefficient table, pairing a surface with its L/B text, its Cp and
    /// the text telling which q value to use with it.
    /// </summary>
    class Fig67A_G_Page4_WallPressureCoefficient_Fields
    {

        public Fig67A_G_Page4_WallPressureCoefficient_Fields(String surface, String lb, String cp, String useWith)
        {
            _surface = surface;
            _lb = lb;
            _cp = cp;
            _useWith = useWith;
        }

        private string _surface;
        public string Surface
        {
            get { return _surface; }
        }
        private string _lb;
        public string Lb
        {
            get { return _lb; }
        }
        private string _cp;
        public string Cp
        {
            get { return _cp; }
        }
        private string _useWith;
        public string UseWith
        {
            get { return _useWith; }
        }
    }

    /// <summary>
    /// Row record for the wall pressure table. It holds the same q, qi, G, Cp and GCpi inputs as
    /// the external-pressure rows plus the resulting pressures, under a header string instead of an
    /// angle.
    /// </summary>
    class Fig67A_G_Page4_WallPressure_Fields
    {

        /// <summary>
        /// The parameter order here (q, qi values, g, then cp, then the GCpi pair) differs from the
        /// external-pressure record, so values cannot be passed across positionally between the two
        /// constructors.
        /// </summary>
        public Fig67A_G_Page4_WallPressure_Fields(String header, String q, String qiPlus, String qiMinus, String g, String cp, String gcpiPlus, String gcpiMinus, String pPlus, String pMinus)
        {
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

        private string _header;
        public string Header
        {
            get { return _header; }
        }
        private string _q;
        public string Q
        {
            get { return _q; }
        }
        private string _qiPlus;
        public string QiPlus
        {
            get { return _qiPlus; }
        }
        private string _qiMinus;
        public string QiMinus
        {
            get { return _qiMinus; }
        }
        private string _g;
        public string G
        {
            get { return _g; }
        }
        private string _cp;
        public string Cp
        {
            get { return _cp; }
        }
        private string _gcpiPlus;
        public string GcpiPlus
        {
            get { return _gcpiPlus; }
        }
        private string _gcpiMinus;
        public string GcpiMinus
        {
            get { return _gcpiMinus; }
        }
        private string _pPlus;
        public string PPlus
        {
            get { return _pPlus; }
        }
        private string _pMinus;
        public string PMinus
        {
            get { return _pMinus; }
        }
    }

    /// <summary>
    /// Row record for the windward wall table, one row per height. It carries the per-height Kz
    /// with Kzt and Kd beside the pressure inputs and results.
    /// </summary>
    class Fig67A_G_Page4_DesignWinwardWall_Fields
    {

        /// <summary>
        /// Twelve String parameters assigned in order. As with the other records, nothing checks
        /// that a value lands in the right slot.
        /// </summary>
        public Fig67A_G_Page4_DesignWinwardWall_Fields(String height, String kz, String kzt, String kd, String q, String qiPlus, String qiMinus, String cp, String gCpiPlus, String gCpiMinus, String pPlus, String pMinus)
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

        private string _height;
        public string Height
        {
            get { return _height; }
        }
        private string _kz;
        public string Kz
        {
            get { return _kz; }
        }
        private string _kzt;
        public string Kzt
        {
            get { return _kzt; }
        }
        private string _kd;
        public string Kd
        {
            get { return _kd; }
        }
        private string _q;
        public string Q
        {
            get { return _q; }
        }
        private string _qiPlus;
        public string QiPlus
        {
            get { return _qiPlus; }
        }
        private string _qiMinus;
        public string QiMinus
        {
            get { return _qiMinus; }
        }
        private string _cp;
        public string Cp
        {
            get { return _cp; }
        }
        private string _gCpiPlus;
        public string GCpiPlus
        {
            get { return _gCpiPlus; }
        }
        private string _gCpiMinus;
        public string GCpiMinus
        {
            get { return _gCpiMinus; }
        }
        private string _pPlus;
        public string PPlus
        {
            get { return _pPlus; }
        }
        private string _pMinus;
        public string PMinus
        {
            get { return _pMinus; }
        }

    }

    /// <summary>
    /// Row record for a design wind force table. It gives per-height area, pressure, force, shear
    /// and moment as display strings, and the record does no arithmetic.
    /// </summary>
    class Fig67A_G_Page5_DesignWindForces_Fields
    {

        /// <summary>
        /// Stores the six values unchanged, so any running totals behind the shear and moment text
        /// must already be worked out by the caller.
        /// </summary>
        public Fig67A_G_Page5_DesignWindForces_Fields(String height, String area, String p, String force, String shear, String moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        private string _height;
        public string Height
        {
            get { return _height; }
        }
        private string _area;
        public string Area
        {
            get { return _area; }
        }
        private string _p;
        public string P
        {
            get { return _p; }
        }
        private string _force;
        public string Force
        {
            get { return _force; }
        }
        private string _shear;
        public string Shear
        {
            get { return _shear; }
        }
        private string _moment;
        public string Moment
        {
            get { return _moment; }
        }

    }

    /// <summary>
    /// Same shape and getters as the page 5 force record, but a separate type, so rows built for
    /// one table cannot be placed in a collection typed for the other.
    /// </summary>
    class Fig67A_G_Page6_DesignWindForces_Fields
    {

        /// <summary>
        /// Assigns its six string arguments in parameter order, the same order as the page 5
        /// constructor.
        /// </summary>
        public Fig67A_G_Page6_DesignWindForces_Fields(String height, String area, String p, String force, String shear, String moment)
        {
            _height = height;
            _area = area;
            _p = p;
            _force = force;
            _shear = shear;
            _moment = moment;
        }

        private string _height;
        public string Height
        {
            get { return _height; }
        }
        private string _area;
        public string Area
        {
            get { return _area; }
        }
        private string _p;
        public string P
        {
            get { return _p; }
        }
        private string _force;
        public string Force
        {
            get { return _force; }
        }
        private string _shear;
        public string Shear
        {
            get { return _shear; }
        }
        private string _moment;
        public string Moment
        {
            get { return _moment; }
        }
    }

    #endregion
}
