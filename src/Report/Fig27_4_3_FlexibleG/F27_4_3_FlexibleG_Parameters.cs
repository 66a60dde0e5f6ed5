/*
 * Supplies the values that a Fig 27.4-3 flexible-building report binds to. The parameters class
 * stores nothing. Most properties pass values straight through from GlobalData._GlobalReportAP.
 * The others read radio button groups and text boxes kept in GlobalData, then use a selected index
 * to pick a label or a formatted number through GlobalReport.Instance.Choose. Every getter
 * recomputes on each read, so the report shows whatever the inputs hold at binding time, and a
 * text box that will not parse makes that getter throw. The remaining classes are fixed rows of
 * preformatted strings. Each constructor stores its arguments, and the read-only properties return
 * them unchanged.
 */
using System;
using System.Linq;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig27_4_3_FlexibleG
{
    /// <summary>
    /// Parameters for Fig 27.4-3 report (Flexible/Dynamic)
    /// </summary>
    internal class Fig27_4_3_FlexibleG_Report_Parameters
    {
        #region Parameters for Report's header

        /// <summary>
        /// Recomputed on every read from the gust effect factor category group by
        /// GetStructureTypeLabel; it is not cached.
        /// </summary>
        public string StructureType { get { return GetStructureTypeLabel(); } }
        public string Qi { get { return GetQi(); } }
        /// <summary>
        /// This and the intro values below read GlobalData._GlobalReportAP live, so they follow any
        /// change to that shared object between reads.
        /// </summary>
        public float Constant { get { return GlobalData._GlobalReportAP.Constant; } }

        #endregion

        #region Parameters for Report's Intro

        public float MeanSeaLevel { get { return GlobalData._GlobalReportAP.MeanSeaLevel; } }
        public float AirDensity { get { return GlobalData._GlobalReportAP.AirDensity; } }
        public string Category { get { return GlobalData._GlobalReportAP.Category; } }
        public string ExposureCategory { get { return GlobalData._GlobalReportAP.ExpCategory; } }
        /// <summary>
        /// If ExpCategory is null, the ToString call throws before GetExposureCategoryConstant
        /// runs; otherwise the category text is passed through and the lookup's string is returned
        /// as is.
        /// </summary>
        public string ExposureCategoryConstant { get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); } }
        public float Alpha { get { return GlobalData._GlobalReportAP.Alpha; } }
        public float Zg { get { return GlobalData._GlobalReportAP.Zg; } }
        public float BasicWindSpeed { get { return GlobalData._GlobalReportAP.BasicWindSpeed; } }
        /// <summary>
        /// Exposed as StructureHeight but read from MeanRoofHeight, the same height that Kh and Kzt
        /// below are evaluated at.
        /// </summary>
        public float StructureHeight { get { return GlobalData._GlobalReportAP.MeanRoofHeight; } }
        public float Width { get { return GlobalData._GlobalReportAP.Width; } }
        public float Depth { get { return GlobalData._GlobalReportAP.Depth; } }
        public float NaturalFrequency { get { return GlobalData._GlobalReportAP.NaturalFrequency; } }
        public float DampingRatio { get { return GlobalData._GlobalReportAP.DampingRatio; } }
        /// <summary>
        /// Kh is the Chapter 27 Kz function evaluated at MeanRoofHeight, so it tracks that field
        /// rather than any height typed on this figure's form.
        /// </summary>
        public float Kh { get { return GlobalData.KzatZ_Chapt27(GlobalData._GlobalReportAP.MeanRoofHeight); } }
        public string Kzz { get { return GetKzz(); } }
        /// <summary>
        /// Kzz and Kzz1 both depend on F27_4_3_optVelocityPressure, the same group that GetQi
        /// reads, so the Qi label and these two fields always change together.
        /// </summary>
        public string Kzz1 { get { return GetKzz1(); } }
        public float Kzt { get { return GlobalData._GlobalReportAP.GetKzt(GlobalData._GlobalReportAP.MeanRoofHeight); } }
        public string Topography { get { return GlobalData._GlobalReportAP.Topography; } }
        public float Kd { get { return GlobalData._GlobalReportAP.Kd; } }

        /// <summary>
        /// Get Kzz for direct parameter
        /// </summary>
        /// <returns></returns>
        public string GetKzz()
        {
            // Any exception from the control reads or Choose is rethrown to the caller, so a
            // failed read surfaces in report generation rather than yielding a blank field.
            try
            {
                // Two candidate labels; the velocity pressure option index chooses between "Not
                // Used" and the highest-opening description.
                var temp = new string[] { "Not Used", "z = highest opening affecting pressure " };
                var temp1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);

                // Choose receives the index from the With1 variant of the selector, the same
                // variant GetQi and GetKzz1 use, so all three stay aligned on one numbering.
                return (GlobalReport.Instance.Choose(temp1, temp));
            }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Get Kzz1
        /// </summary>
        /// <returns></returns>
        public string GetKzz1()
        {
            try
            {
                // Reads the same velocity pressure group as GetKzz; only the index value 2
                // produces a number here.
                var temp = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                String temp2 = String.Empty;

                // For any other index the result stays String.Empty, so the report field is blank
                // rather than showing Kz at an unused height.
                if (temp == 2)
                {
                    // Parses the height typed in F27_4_3_txtQiqz with the current culture,
                    // evaluates Kz there, and formats it with "N2". For example, a result of
                    // 0.9843 shows as "0.98". Non-numeric text throws a FormatException, but only
                    // when index 2 is selected.
                    temp2 = (Convert.ToSingle(GlobalData.KzatZ_Chapt27(Convert.ToSingle(GlobalData.F27_4_3_txtQiqz.Text)))).ToString("N2");
                }

                return (temp2);
            }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Get Qi label
        /// </summary>
        /// <returns></returns>
        private string GetQi()
        {
            try
            {
                // Same group and index variant as GetKzz, so the qh/qz wording matches the Kzz
                // label beside it.
                var temp = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optVelocityPressure);
                // The two labels differ only in whether positive internal pressure uses qz or qh;
                // negative internal pressure uses qh in both.
                string[] temps = { ":  qh for GCpi+, qh for GCpi-", ":  qz for GCpi+, qh for GCpi-" };

                return (GlobalReport.Instance.Choose(temp, temps));
            }
            catch (Exception Ex)
            { throw Ex; }
        }

        #endregion

        #region Parameters for Report's page 2: Intenal pressure Coefficient (GCpi)

        /// <summary>
        /// Hidden Reduction Factor label for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        public string HiddenReductionFactorLabel { get { return GetHiddenReductionFactorLabel(); } }
        /// <summary>
        /// Hidden Aog label for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        public string HiddenAogLabel { get { return GetHiddenAogLabel(); } }
        /// <summary>
        /// Hidden Aog value for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        public string HiddenAogValue { get { return GetHiddenAogValue(); } }
        /// <summary>
        /// Hidden Vi label for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        public string HiddenViLabel { get { return GetHiddenViLabel(); } }
        /// <summary>
        /// Hidden Vi value for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        public string HiddenViValue { get { return GetHiddenViValue(); } }
        /// <summary>
        /// Hidden equal to for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        public string HiddenEqualTo { get { return GetHiddenEqualTo(); } }

        /// <summary>
        /// Get Hidden Reduction Factor for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        /// <returns></returns>
        public string GetHiddenReductionFactorLabel()
        {
            try
            {
                // This gate uses GetRadioButtonGroupSelectedIndex, not the With1 variant, so the
                // test for 1 is against that function's numbering; mixing the two variants would
                // shift which option shows these rows.
                var temp = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (temp == 1)
                {
                    // The enclosure classification index then chooses from a three-entry array.
                    // Only the middle entry is non-empty, so the label appears for one
                    // classification and is blank for the other two.
                    var temp1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);

                    // The array length must keep matching the number of enclosure classification
                    // options; the first and third entries are deliberately empty.
                    string[] S = { "", "Reduction Factor, Ri", "" };
                    return (GlobalReport.Instance.Choose(temp1, S));
                }
                else
                    return (String.Empty);
            }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Get Hidden Aog Label for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        /// <returns></returns>
        public string GetHiddenAogLabel()
        {
            try
            {
                // Same two-step gate as GetHiddenReductionFactorLabel, so the Aog label appears
                // exactly when the Ri label does.
                var temp = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (temp == 1)
                {
                    var temp1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);

                    // The unit text is part of the label string; the value row from
                    // GetHiddenAogValue carries only the number.
                    string[] S = { "", "Aog (sq. ft.)", "" };
                    return (GlobalReport.Instance.Choose(temp1, S));
                }
                else
                    return (String.Empty);
            }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Get Hidden Aog Value for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        /// <returns></returns>
        public string GetHiddenAogValue()
        {
            try
            {
                // Same gate as the Aog label, keeping label and value visible together.
                var temp = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (temp == 1)
                {
                    var temp1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // The text box is parsed before Choose runs. Unreadable Aog text therefore
                    // throws whenever the reduction factor gate passes, even if the enclosure
                    // classification would pick an empty entry.
                    var temp2 = Convert.ToSingle(GlobalData.AP_IPC_txtAog.Text);

                    // "N2" uses the current culture's separators; for example, 1500 becomes
                    // "1,500.00" under an en-US culture.
                    string[] S = { "", temp2.ToString("N2"), "" };
                    return (GlobalReport.Instance.Choose(temp1, S));
                }
                else
                    return (String.Empty);
            }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Get Hidden Vi Label for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        /// <returns></returns>
        public string GetHiddenViLabel()
        {
            try
            {
                // Same gate as the Aog rows; the Vi label and value appear alongside them.
                var temp = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (temp == 1)
                {
                    var temp1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);

                    string[] S = { "", "Vi (cu. ft.)", "" };
                    return (GlobalReport.Instance.Choose(temp1, S));
                }
                else
                    return (String.Empty);
            }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Get Hidden Vi Value for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        /// <returns></returns>
        public string GetHiddenViValue()
        {
            try
            {
                var temp = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                if (temp == 1)
                {
                    var temp1 = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
                    // Parsed under the same conditions as Aog and with the same failure mode:
                    // invalid Vi text throws once the gate passes, whatever classification is
                    // selected.
                    var temp2 = Convert.ToSingle(GlobalData.AP_IPC_txtVi.Text);

                    // Only the middle entry holds the formatted volume, so only one classification
                    // shows it.
                    string[] S = { "", temp2.ToString("N2"), "" };
                    return (GlobalReport.Instance.Choose(temp1, S));
                }
                else
                    return (String.Empty);
            }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Get Hidden's equal to for Report's page 2 (Internal Pressure Coefficient)
        /// </summary>
        /// <returns></returns>
        public string GetHiddenEqualTo()
        {
            try
            {
                // Unlike the other hidden getters, this one reads both groups with
                // GetRadioButtonGroupSelectedIndex. It returns "=" only when both report 1, and an
                // empty string otherwise.
                var temp = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
                // Both conditions must hold; the reduction factor option alone does not produce
                // the "=" sign.
                if ((temp == 1) && (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optEnclosureClassification) == 1))
                    return "=";
                else
                    return (String.Empty);
            }
            catch (Exception Ex)
            { throw Ex; }
        }
        #endregion

        #region Parameters for Conditions (1, 2, 3)
        /// <summary>
        /// Get Structure type for Conditions
        /// </summary>
        /// <returns></returns>
        private string GetStructureTypeLabel()
        {
            try
            {
                // Three labels indexed by the gust effect factor category; the first and third are
                // identical, so two different selections print the same structure type.
                var temp = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_GF_optGustEffectFactorCategory);
                string[] temps = { "Flexible Buildings", "Buildings of All Heights", "Flexible Buildings" };

                return (GlobalReport.Instance.Choose(temp, temps));
            }
            catch (Exception Ex)
            { throw Ex; }
        }

        /// <summary>
        /// Get condition
        /// </summary>
        /// <returns></returns>
        private string GetCondition()
        {
            try
            {
                // Reads the condition option group for this figure and maps it to one of two roof
                // descriptions.
                var temp = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F27_4_3_optCondition);
                string[] temps = { "Roof on elevated structure", "Roof springing from ground level" };

                return (GlobalReport.Instance.Choose(temp, temps));
            }
            catch (Exception Ex)
            { throw Ex; }
        }
        /// <summary>
        /// Recomputed on each read from the condition option group; nothing is stored between
        /// calls.
        /// </summary>
        public string Condition { get { return GetCondition(); } }
        #endregion
    }

    /// <summary>
    /// Fields for Internal Pressure Coefficient
    /// </summary>
    internal class Fig27_4_3_FlexibleG_Page2_InternalPressureCoefficient_Fields
    {
        /// <summary>
        /// The six fields are assigned only in the constructor and exposed without setters, so a
        /// row cannot change after construction.
        /// </summary>
        private string _heading;
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _ri;
        private string _gcpiPlus1;
        private string _gcpiMinus1;

        /// <summary>
        /// Values are stored exactly as passed, with no null or format checks; a null argument
        /// reads back as null from its property.
        /// </summary>
        public Fig27_4_3_FlexibleG_Page2_InternalPressureCoefficient_Fields(
            string heading, string gcpiPlus, string gcpiMinus, string ri, string gcpiPlus1, string gcpiMinus1)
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
    /// Fields for Pressure
    /// </summary>
    internal class Fig27_4_3_FlexibleG_Pressure_Fields
    {
        /// <summary>
        /// Holds one row of already-formatted strings; nothing here computes or converts the
        /// pressures.
        /// </summary>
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

        /// <summary>
        /// All ten parameters are strings, so arguments passed in the wrong order still compile and
        /// only show up as misplaced columns in the report.
        /// </summary>
        public Fig27_4_3_FlexibleG_Pressure_Fields(
            string header, string q, string qiPlus, string qiMinus, string g,
            string cp, string gcpiPlus, string gcpiMinus, string pPlus, string pMinus)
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

        public string Header { get { return _header; } }
        public string Q { get { return _q; } }
        public string QiPlus { get { return _qiPlus; } }
        public string QiMinus { get { return _qiMinus; } }
        public string G { get { return _g; } }
        public string Cp { get { return _cp; } }
        public string GcpiPlus { get { return _gcpiPlus; } }
        public string GcpiMinus { get { return _gcpiMinus; } }
        public string PPlus { get { return _pPlus; } }
        public string PMinus { get { return _pMinus; } }
    }

    /// <summary>
    /// Fields for Page 5: Wall Pressure
    /// </summary>
    internal class Fig27_4_3_FlexibleG_Page5_WallPressure_Fields
    {
        private string _header;
        private string _q;
        private string _qiPlus;
        private string _qiMinus;
        private string _g;
        private string _gcpiPlus;
        private string _gcpiMinus;
        private string _pPlus;
        private string _pMinus;

        /// <summary>
        /// Same shape as the general pressure row but without cp. Callers moving between the two
        /// classes must drop that argument, or every value after g shifts one column.
        /// </summary>
        public Fig27_4_3_FlexibleG_Page5_WallPressure_Fields(
            string header, string q, string qiPlus, string qiMinus, string g,
            string gcpiPlus, string gcpiMinus, string pPlus, string pMinus)
        {
            _header = header;
            _q = q;
            _qiPlus = qiPlus;
            _qiMinus = qiMinus;
            _g = g;
            _gcpiPlus = gcpiPlus;
            _gcpiMinus = gcpiMinus;
            _pPlus = pPlus;
            _pMinus = pMinus;
        }

        public string Header { get { return _header; } }
        public string Q { get { return _q; } }
        public string QiPlus { get { return _qiPlus; } }
        public string QiMinus { get { return _qiMinus; } }
        public string G { get { return _g; } }
        public string GcpiPlus { get { return _gcpiPlus; } }
        public string GcpiMinus { get { return _gcpiMinus; } }
        public string PPlus { get { return _pPlus; } }
        public string PMinus { get { return _pMinus; } }
    }

    #region Pages 4 & 5

    /// <summary>
    /// Fields for Page 4: Design Wind Pressure on Overhang
    /// </summary>
    internal class Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields
    {
        private string _heading;
        private string _cp;
        private string _undersideCp;
        private string _q;
        private string _g;
        private string _p;

        /// <summary>
        /// Six string columns for an overhang row, stored as given; the single p field holds one
        /// pressure rather than a plus/minus pair.
        /// </summary>
        public Fig27_4_3_FlexibleG_Page4_DesignWindPressureOverhang_Fields(
            string heading, string cp, string undersideCp, string q, string g, string p)
        {
            _heading = heading;
            _cp = cp;
            _undersideCp = undersideCp;
            _q = q;
            _g = g;
            _p = p;
        }

        public string Heading { get { return _heading; } }
        public string Cp { get { return _cp; } }
        public string UndersideCp { get { return _undersideCp; } }
        public string Q { get { return _q; } }
        public string G { get { return _g; } }
        public string P { get { return _p; } }
    }

    /// <summary>
    /// Fields for Page 5: Wall Pressure Coefficient
    /// </summary>
    internal class Fig27_4_3_FlexibleG_Page5_WallPressureCoefficient_Fields
    {
        /// <summary>
        /// Four text columns per wall surface; lb and cp are kept as strings, so any numeric
        /// formatting happens before construction.
        /// </summary>
        private string _surface;
        private string _lb;
        private string _cp;
        private string _useWith;

        public Fig27_4_3_FlexibleG_Page5_WallPressureCoefficient_Fields(
            string surface, string lb, string cp, string useWith)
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
    /// Fields for Page 5: Design Winward Wall
    /// </summary>
    internal class Fig27_4_3_FlexibleG_Page5_DesignWinwardWall_Fields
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
        /// Twelve positional string parameters, the longest list in this file. Height, kz, kzt and
        /// kd come before the pressure values, and argument order must match that layout exactly.
        /// </summary>
        public Fig27_4_3_FlexibleG_Page5_DesignWinwardWall_Fields(
            string height, string kz, string kzt, string kd, string q,
            string qiPlus, string qiMinus, string cp, string gCpiPlus, string gCpiMinus,
            string pPlus, string pMinus)
        {
            // Each parameter is copied to the matching field one-for-one; no derived value is
            // computed from the height or the factors.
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
    /// Fields for Page 5: Design Wind Forces
    /// </summary>
    internal class Fig27_4_3_FlexibleG_DesignWindForces_Fields
    {
        private string _height;
        private string _area;
        private string _p;
        private string _force;
        private string _shear;
        private string _moment;

        /// <summary>
        /// Height, area, pressure, force, shear and moment are all preformatted text; this class
        /// does no summing, so any running shear or moment must be worked out by the caller.
        /// </summary>
        public Fig27_4_3_FlexibleG_DesignWindForces_Fields(
            string height, string area, string p, string force, string shear, string moment)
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
    /// Fields for Page 4: Design Wind Pressure on Perpendicular Overhang
    /// </summary>
    internal class Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields
    {
        private string _header;
        private string _cp;
        private string _undersideCp;
        private string _qqh;
        private string _g;
        private string _p;

        /// <summary>
        /// Matches the overhang row above except that the velocity pressure column is named qqh,
        /// and the properties expose it as Qqh rather than Q.
        /// </summary>
        public Fig27_4_3_FlexibleG_Page4_PerpendicularOverhang_Fields(
            string header, string cp, string undersideCp, string qqh, string g, string p)
        {
            _header = header;
            _cp = cp;
            _undersideCp = undersideCp;
            _qqh = qqh;
            _g = g;
            _p = p;
        }

        /// <summary>
        /// Read-only accessors return the stored strings unchanged, so the report sees exactly what
        /// the constructor received.
        /// </summary>
        public string Header { get { return _header; } }
        public string Cp { get { return _cp; } }
        public string UndersideCp { get { return _undersideCp; } }
        public string Qqh { get { return _qqh; } }
        public string G { get { return _g; } }
        public string P { get { return _p; } }
    }

    #endregion
}
