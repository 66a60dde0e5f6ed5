/*
 * Computes wind-load quantities for the analytical-procedure reports from values read live out of
 * UI controls held on WAnalysis.GlobalData. Property getters re-read text boxes and radio groups
 * on every access and feed Get* methods in a chain: elevation gives air density, then the velocity
 * constant; exposure gives alpha and zg, then Kh; topography inputs give Kzt; these combine into
 * Qh and the parapet qp. The pressure methods multiply those by coefficient differences and push
 * small results out to the report's minimum pressure. Several getters write back to labels or a
 * checkbox, so reading a value has side effects. The last three methods rebuild height-interval
 * grids, keeping user-entered columns with their intervals when the order option changes.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Reporting.WinForms;

#endregion

namespace WindAnalysis.Report.AnalyticalProcedure
{
    /// <summary>
    /// Stateless apart from the lazily created singleton and the lookup tables below; every
    /// computed value comes from the UI controls at the moment it is read, so two reads can differ
    /// if the user edits a box in between.
    /// </summary>
    internal class GlobalReportAP
    {
        #region Private Variables

        /// <summary>
        /// Ten string labels exposed publicly; nothing in this class reads them.
        /// </summary>
        public string[] lBS = new[] {"1", "2", "3", "4", "5", "6", "1E", "2E", "3E", "4E"};

        private string category = string.Empty;
        private string impFactor = string.Empty;
        private string expCategory = string.Empty;
        private string topography = string.Empty;
        private string alpha = string.Empty;
        private string zg = string.Empty;

        /// <summary>
        /// Five rows keyed by their first value, 0 to 4, which is matched against the topography
        /// radio index. GetKzth and GetKzthParapet read further values from a row through
        /// GetVLookupValue with column arguments 2, 3 and 4.
        /// </summary>
        private float[,] _kztFactors = new float[,]
                                       {
                                               { 0, 1.4470F, 1.5F, 3.0F }, { 1, 0.8520F, 4.0F, 2.5F },
                                               { 2, 0.8520F, 1.5F, 2.5F }, { 3, 1.0529F, 1.5F, 4.0F },
                                               { 4, 0, 0.25F, 0 }
                                       };

        /// <summary>
        /// Indexed through Choose with the enclosure index plus one; the values match the positive
        /// cases of GetGCpiPlus.
        /// </summary>
        private float[] _arrParapetGCpPlus = new float[]
                                             {
                                                     0f,
                                                     0.55f,
                                                     0.18f
                                             };

        /// <summary>
        /// Negative counterpart of the array above, read the same way; its values match
        /// GetGCpiMinus.
        /// </summary>
        private float[] _arrParapetGCpMinus = new float[]
                                              {
                                                      0f,
                                                      -0.55f,
                                                      -0.18f
                                              };

        #endregion

        #region Constructors

        public GlobalReportAP()
        {
        }

        #endregion

        #region Properties

        private static object syncLock = new Object();

        private static GlobalReportAP _instance;

        /// <summary>
        /// Creates the shared object on first access and returns the same one afterwards; some
        /// methods below instead go through WAnalysis.GlobalData._GlobalReportAP, so both paths
        /// read the same UI controls.
        /// </summary>
        public static GlobalReportAP Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GlobalReportAP();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Recomputed on each read from the elevation box; GetAirDensity also refreshes the
        /// air-density label as a side effect.
        /// </summary>
        public float AirDensity
        {
            get { return GetAirDensity(MeanSeaLevel); }
        }

        /// <summary>
        /// Chains through AirDensity, so one read parses the elevation text and updates both the
        /// air-density and the constant labels.
        /// </summary>
        public float Constant
        {
            get { return GetConstant(AirDensity); }
        }

        /// <summary>
        /// 0.85 when the directionality-factor checkbox is ticked, otherwise 1.0; IsChecked.Value
        /// throws if the checkbox is in its null state.
        /// </summary>
        public float Kd
        {
            get { return GetKd(WAnalysis.GlobalData.AP_WD_chkIncWndDicFactor.IsChecked.Value); }
        }

        /// <summary>
        /// Each of these numeric getters parses the box text with Convert.ToSingle on every read,
        /// so a blank or non-numeric box throws FormatException out of the getter rather than
        /// yielding zero.
        /// </summary>
        public float MeanSeaLevel
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.AP_WD_txtElevation.Text); }
        }

        public float BasicWindSpeed
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.AP_WD_txtWndSpeed.Text); }
        }

        public float MeanRoofHeight
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text); }
        }

        public float Width
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtWidth.Text); }
        }

        public float Depth
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtDepth.Text); }
        }

        public float NaturalFrequency
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtNaturalFrequency.Text); }
        }

        public float DampingRatio
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtDampingRatio.Text); }
        }

        /// <summary>
        /// Content text of the selected radio in the importance-factor group, such as "I" to "IV",
        /// which GetImportanceFactor and GetQh switch on.
        /// </summary>
        public string Category
        {
            get
            {
                return
                        WAnalysis.GlobalData.GetRadioButtonGroupSelectedContent(
                                                                                    WAnalysis.GlobalData.
                                                                                            AP_WD_optImpFactor);
            }
        }

        public string ExpCategory
        {
            get
            {
                return
                        WAnalysis.GlobalData.GetRadioButtonGroupSelectedContent(
                                                                                    WAnalysis.GlobalData.
                                                                                            AP_WD_optExposureCategory);
            }
        }

        /// <summary>
        /// Reading this runs GetImportanceFactor, which can untick the hurricane-prone checkbox
        /// whenever the category is not "I".
        /// </summary>
        public float ImportanceFactor
        {
            get { return GetImportanceFactor(Category); }
        }

        public float Alpha
        {
            get { return GetAlpha(ExpCategory); }
        }

        /// <summary>
        /// Uses the stored mean roof height, not a parapet height; GetKh applies the minimum-height
        /// floors described there.
        /// </summary>
        public float Kh
        {
            get { return GetKh(MeanRoofHeight, ExpCategory); }
        }

        public float Zg
        {
            get { return GetZg(ExpCategory); }
        }

        public string Topography
        {
            get { return GetTopography(WAnalysis.GlobalData.AP_TG_optHillEscarpmentType); }
        }

        public string TopographyIndex
        {
            get { return GetTopography(WAnalysis.GlobalData.AP_TG_optHillEscarpmentType); }
        }

        /// <summary>
        /// Kzth and Khth both run GetKzth, which evaluates the topographic factor at the mean roof
        /// height.
        /// </summary>
        public float Kzth
        {
            get { return GetKzth(); }
        }

        public float Khth
        {
            get { return GetKzth(); }
        }

        /// <summary>
        /// Product of all upstream factors; see GetQh. Because every input is re-read, one access
        /// parses several text boxes, rewrites two labels and may reset the hurricane checkbox.
        /// </summary>
        public float Qh
        {
            get
            {
                return GetQh(Constant, MeanRoofHeight, ExpCategory, Khth, Kd, BasicWindSpeed, Category,
                             WAnalysis.GlobalData._GlobalReport.UnitPressureValue);
            }
        }

        /// <summary>
        /// Unlike the other numeric getters, a blank opening-area box yields 0 instead of throwing;
        /// GetRi then handles the zero area.
        /// </summary>
        public float Alog
        {
            get
            {
                if (String.IsNullOrEmpty(WAnalysis.GlobalData.AP_IPC_txtAog.Text))
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(WAnalysis.GlobalData.AP_IPC_txtAog.Text);
                }
            }
        }

        /// <summary>
        /// Blank internal-volume box yields 0, as with Alog.
        /// </summary>
        public float Vi
        {
            get
            {
                if (String.IsNullOrEmpty(WAnalysis.GlobalData.AP_IPC_txtVi.Text))
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(WAnalysis.GlobalData.AP_IPC_txtVi.Text);
                }
            }
        }

        /// <summary>
        /// Unreduced internal coefficient for the selected enclosure; GcpiPlus1 and GcpiMinus1
        /// below apply the reduction factor Ri.
        /// </summary>
        public float GcpiPlus
        {
            get { return GetGCpiPlus(GetEnclosureClassificationSelectedIndex(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification)); }
        }

        public float GcpiMinus
        {
            get { return GetGCpiMinus(GetEnclosureClassificationSelectedIndex(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification)); }
        }

        /// <summary>
        /// Combines the reduction-factor option, opening area, volume and enclosure; only one
        /// option pair computes a value below 1, see GetRi.
        /// </summary>
        public float Ri
        {
            get
            {
                return GetRi(GetReductionFactorForLargeVolBuildSelectedIndex(), Alog, Vi, GetEnclosureClassificationSelectedIndex(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification));
            }
        }

        /// <summary>
        /// GCpi times Ri for the current inputs; CalculateDWPP1PlusValue and
        /// CalculateDWPP1MinusValue subtract this from external coefficients.
        /// </summary>
        public float GcpiPlus1
        {
            get { return GetGCpiPlus1(EnclosureClassificationSelectedIndex, ReductionFactorForLargeVolBuildSelectedIndex, Alog, Vi); }
        }

        public float GcpiMinus1
        {
            get { return GetGCpiMinus1(EnclosureClassificationSelectedIndex, ReductionFactorForLargeVolBuildSelectedIndex, Alog, Vi); }
        }

        /// <summary>
        /// Whatever index GetRadioButtonGroupSelectedIndexWith1 returns; GetGCpiPlus, GetGCpiMinus,
        /// GetRi and GetEnclosureClassification treat 1, 2 and 3 as the meaningful values.
        /// </summary>
        public int EnclosureClassificationSelectedIndex
        {
            get { return GetEnclosureClassificationSelectedIndex(WAnalysis.GlobalData.AP_IPC_optEnclosureClassification); }
        }

        public string EnclosureClassification
        {

            get { return GetEnclosureClassification(EnclosureClassificationSelectedIndex); }
        }

        public int ReductionFactorForLargeVolBuildSelectedIndex
        {
            get { return GetReductionFactorForLargeVolBuildSelectedIndex(); }
        }

        /// <summary>
        /// 1 when the combined-net-pressure checkbox is ticked, 0 otherwise, for report fields that
        /// need a number instead of a bool.
        /// </summary>
        public int ParapetIncludeCombinedNetPressureValue
        {
            get { return GetParapetIncludeCombinedNetPressureValue(); }
        }

        /// <summary>
        /// Parsed from the figure 6-10 parapet-elevation box, and used by GetKp as the height in
        /// the power law.
        /// </summary>
        public float ParapetElevation
        {
            get { return Convert.ToSingle(WAnalysis.GlobalData.F610_txtParapetElevation.Text); }
        }

        /// <summary>
        /// Kp, Kpt and qp each recompute on access: GetKp, GetKzthParapet and Getqp.
        /// </summary>
        public float Kp
        {
            get { return GetKp(); }
        }

        public float Kpt
        {
            get { return GetKpt(); }
        }

        public float qp
        {
            get { return Getqp(); }
        }

        /// <summary>
        /// Multiplier for the chimney force-coefficient option: 1.0 when the option is off;
        /// otherwise 1.90, less the amount by which the entered ratio exceeds 0.1.
        /// </summary>
        public float MultFactor { 
            get {
                if (WAnalysis.GlobalData.F621_chkUse65.IsChecked.Value)
                {
                    // Example: a ratio of 0.3 gives 1.90 - (0.3 - 0.1) = 1.70; a ratio of 0.05
                    // keeps 1.90. No lower bound is applied, so a ratio of 2.1 gives -0.10.
                    if (Convert.ToSingle(WAnalysis.GlobalData.F621_txtAfBh.Text) > 0.1f)
                    {
                        return 1.90f - ((Convert.ToSingle(WAnalysis.GlobalData.F621_txtAfBh.Text)) - 0.1f);
                    }
                    else
                    {
                        return 1.90f;
                    }
                }
                else
                {
                    return 1.0f;
                }
            }
        }

        /// <summary>
        /// The Page2_* getters fill report cells for the reduction-factor block. Each returns text
        /// only when radio index 1 is checked in both the reduction-factor and enclosure groups,
        /// and an empty string otherwise, so the whole block appears or disappears together.
        /// </summary>
        public string Page2_B47
        {
            get
            {
                if (WAnalysis.GlobalData.AP_IPC_optReductionFactor[1].IsChecked == true && WAnalysis.GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked == true)
                {
                    return "Reduction Factor, Ri";
                }
                else
                {
                    return "";
                }
            }
        }
        public string Page2_D48
        {
            get
            {
                if (WAnalysis.GlobalData.AP_IPC_optReductionFactor[1].IsChecked == true && WAnalysis.GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked == true)
                {
                    return "Aog (sq. ft.)";
                }
                else
                {
                    return "";
                }
            }
        }
        public string Page2_D49
        {
            get
            {
                if (WAnalysis.GlobalData.AP_IPC_optReductionFactor[1].IsChecked == true && WAnalysis.GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked == true)
                {
                    return "Vi (cu. ft.)";
                }
                else
                {
                    return "";
                }
            }
        }
        public string Page2_F48
        {
            get
            {
                if (WAnalysis.GlobalData.AP_IPC_optReductionFactor[1].IsChecked == true && WAnalysis.GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked == true)
                {
                    return "=";
                }
                else
                {
                    return "";
                }
            }
        }
        public string Page2_F49
        {
            get
            {
                if (WAnalysis.GlobalData.AP_IPC_optReductionFactor[1].IsChecked == true && WAnalysis.GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked == true)
                {
                    return "=";
                }
                else
                {
                    return "";
                }
            }
        }
        public string Page2_G48
        {
            get
            {
                if (WAnalysis.GlobalData.AP_IPC_optReductionFactor[1].IsChecked == true && WAnalysis.GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked == true)
                {
                    // Parses the box directly rather than through Alog, so a blank box throws here
                    // while the shown condition holds; the value is formatted with two decimals.
                    return Convert.ToSingle(WAnalysis.GlobalData.AP_IPC_txtAog.Text).ToString("N2");
                }
                else
                {
                    return "";
                }
            }
        }
        public string Page2_G49
        {
            get
            {
                if (WAnalysis.GlobalData.AP_IPC_optReductionFactor[1].IsChecked == true && WAnalysis.GlobalData.AP_IPC_optEnclosureClassification[1].IsChecked == true)
                {
                    return Convert.ToSingle(WAnalysis.GlobalData.AP_IPC_txtVi.Text).ToString("N2");
                }
                else
                {
                    return "";
                }
            }
        }

        #endregion

        #region General Methods

        /// <summary>
        /// Air density as the exponential of minus elevation over a fixed scale, divided by a fixed
        /// constant. At elevation 0 this is 1/13.0763 ≈ 0.076474, returned as 0.0765.
        /// </summary>
        public float GetAirDensity(float meanSeaLevel)
        {
            float _airDensity = 0f;
            try
            {
                _airDensity =
                        (Convert.ToSingle(Math.Exp((double)(-meanSeaLevel / 33396.145f)) / 13.07629013061523f));

                // Shows the value rounded to 4 places but formatted with 5 decimals, so the label
                // reads "0.07650" for the sea-level case.
                WAnalysis.GlobalData.AP_WD_lblAirdensity.Content = (object)Round(_airDensity, 4).ToString("N5");

                // The return is rounded independently of the label; on any exception the unrounded
                // value computed so far, or 0, is returned.
                return Convert.ToSingle(Math.Round((double)_airDensity, 4));
            }
            catch
            {
                return _airDensity;
            }
        }

        /// <summary>
        /// Rounds to _precision decimal places with halves going up, through an integer step.
        /// Example: 0.00237689 at precision 4 scales to 23.7689; Convert.ToInt32 rounds to 24, so
        /// _lo = 24 and _hi = 25; the fraction is negative, so _lo is kept and the result is
        /// 0.0024.
        /// </summary>
        public float Round(float _number, int _precision)
        {
            float _returnValue = 0.0f;
            try
            {
                long _lo, _hi;
                Single _fValue;
                Single _fMove;

                _fMove = Convert.ToSingle(_number * Math.Pow(10, _precision));
                // Convert.ToInt32 rounds to nearest, so _lo can be above _fMove; the comparison
                // below still picks the nearer of _lo and _lo + 1.
                _lo = Convert.ToInt32(_fMove);
                _hi = _lo + 1;
                _fValue = _fMove - _lo;
                _fMove = _hi - _fMove;

                // Picks _hi when the distance above _lo is at least the distance below _hi. For
                // 24.5, _lo is 24 and both distances are 0.5, so 25 is chosen.
                _fMove = (_fValue >= _fMove) ? _hi : _lo;
                _returnValue = Convert.ToSingle(_fMove / Math.Pow(10, _precision));

            }
            catch
            {
                return _returnValue;
            }
            return _returnValue;
        }

        /// <summary>
        /// Velocity-pressure constant from air density: half the density divided by 32.2, times
        /// (88/60) squared. With density 0.0765: 0.0765/32.2 × 2.15111 × 0.5 ≈ 0.0025553, which
        /// returns as 0.00256.
        /// </summary>
        public float GetConstant(float airDensity)
        {
            float _constant = 0f;
            try
            {
                // 88/60 is computed in double; writing 88/60 in integers would give 1 and change
                // the result.
                _constant = Convert.ToSingle(0.5 * (airDensity / 32.2f) * Math.Pow(88d / 60d, 2d));

                // The label shows the unrounded constant, formatted to 5 decimals, while the
                // caller gets Math.Round to 5 places; for typical values the two agree.
                WAnalysis.GlobalData.AP_WD_lblConstant.Content = (object)_constant.ToString("N5");

                return Convert.ToSingle(Math.Round((double)_constant, 5));
            }
            catch
            {
                return _constant;
            }
        }

        /// <summary>
        /// Maps the importance category text to a factor. The hurricane-prone checkbox matters only
        /// for "I", and every other branch clears it, so calling this method changes UI state.
        /// </summary>
        public float GetImportanceFactor(string sCategory)
        {
            float _importanceFacter = 0f;

            try
            {
                switch (sCategory)
                {
                    case "I":
                        // Category I: 0.77 when the hurricane-prone box is ticked, 0.87 otherwise.
                        if (WAnalysis.GlobalData.AP_WD_chkHurrcaneProneRegion.IsChecked == true)
                        {
                            _importanceFacter = 0.77f;
                        }
                        else
                        {
                            _importanceFacter = 0.87f;
                        }
                        break;

                    case "II":
                        {
                            _importanceFacter = 1.0f;
                            WAnalysis.GlobalData.AP_WD_chkHurrcaneProneRegion.IsChecked = false;
                        }
                        break;

                    case "III":
                        {
                            _importanceFacter = 1.15f;
                            WAnalysis.GlobalData.AP_WD_chkHurrcaneProneRegion.IsChecked = false;
                        }
                        break;

                    // Categories III and IV share 1.15.
                    case "IV":
                        {
                            _importanceFacter = 1.15f;
                            WAnalysis.GlobalData.AP_WD_chkHurrcaneProneRegion.IsChecked = false;
                        }
                        break;

                    default:
                        {
                            _importanceFacter = 0.87f;
                            WAnalysis.GlobalData.AP_WD_chkHurrcaneProneRegion.IsChecked = false;
                        }
                        break;

                }
                return _importanceFacter;
            }
            catch
            {
                return _importanceFacter;
            }
        }

        /// <summary>
        /// Returns the descriptive caption printed beside the exposure letter. Any other text,
        /// including empty, gets the "C" caption.
        /// </summary>
        public string GetExposureCategoryConstant(string exposureCategory)
        {
            string _exposureCategory = string.Empty;
            try
            {
                switch (exposureCategory)
                {
                    case "A":
                        _exposureCategory = "(Large city center)";
                        break;


                    case "B":
                        _exposureCategory = "(Urban areas)";
                        break;


                    case "C":
                        _exposureCategory = "(Open terrain)";
                        break;


                    case "D":
                        _exposureCategory = "(Flat terrain, open water)";
                        break;

                    default:
                        _exposureCategory = "(Open terrain)";
                        break;
                }
            }
            catch
            {
                return _exposureCategory;
            }
            return _exposureCategory;
        }

        /// <summary>
        /// Power-law exponent per exposure letter; unknown letters take the "C" value of 9.5,
        /// matching GetZg and GetExposureCategoryConstant.
        /// </summary>
        public float GetAlpha(string sExposureCategory)
        {
            float _alpha = 0f;
            try
            {
                switch (sExposureCategory)
                {
                    case "A":
                        _alpha = 5.0f; break;
                    case "B":
                        _alpha = 7.0f; break;
                    case "C":
                        _alpha = 9.5f; break;
                    case "D":
                        _alpha = 11.5f; break;
                    default:
                        _alpha = 9.5f; break;
                }
                return _alpha;
            }
            catch
            {
                return _alpha;
            }
        }

        /// <summary>
        /// Gradient height in feet per exposure letter; unknown letters take the "C" value of 900.
        /// </summary>
        public float GetZg(string sExpCategory)
        {
            float _zg = 0f;
            try
            {
                switch (sExpCategory)
                {
                    case "A":
                        _zg = 1500f; break;
                    case "B":
                        _zg = 1200f; break;
                    case "C":
                        _zg = 900f; break;
                    case "D":
                        _zg = 700f; break;
                    default:
                        _zg = 900f; break;
                }
                return _zg;
            }
            catch
            {
                return _zg;
            }
        }

        /// <summary>
        /// Kh = 2.01 × (z / zg)^(2 / alpha), with z being the mean roof height raised to a floor.
        /// Example, exposure C and roof height 10: z = 15, and 2.01 × (15/900)^(2/9.5) ≈ 2.01 ×
        /// 0.4224 ≈ 0.849.
        /// </summary>
        public float GetKh(float fMeanRoofHeight, string sExposureCategory)
        {
            float _kh = 0f;
            try
            {
                // The stricter floors apply when system type index 1 is checked, or when system
                // type index 0 and structure type index 0 are both checked. Any other combination
                // uses only the 15 ft floor.
                if (WAnalysis.GlobalData.AP_DE_optSysTyp[1].IsChecked == true ||
                    (WAnalysis.GlobalData.AP_DE_optSysTyp[0].IsChecked == true && WAnalysis.GlobalData.AP_DE_optStrTyp[0].IsChecked == true))
                {
                    // The floors are 100 ft for exposure A and 30 ft for B; otherwise 15 ft.
                    // Exposure A at or above 100 ft skips the B test and uses the actual height,
                    // since that height cannot be under 15.
                    if (fMeanRoofHeight < 100 && sExposureCategory == "A")
                    {
                        _kh = Convert.ToSingle(2.01 * Math.Pow((double)(100 / GetZg(sExposureCategory)), (double)(2 / GetAlpha(sExposureCategory))));
                    }
                    else if (fMeanRoofHeight < 30f && sExposureCategory == "B")
                    {
                        _kh = Convert.ToSingle(2.01 * Math.Pow((double)(30 / GetZg(sExposureCategory)), (double)(2 / GetAlpha(sExposureCategory))));
                    }
                    else if (fMeanRoofHeight < 15f)
                    {
                        _kh = Convert.ToSingle(2.01 * Math.Pow((double)(15 / GetZg(sExposureCategory)), (double)(2 / GetAlpha(sExposureCategory))));
                    }
                    else
                    {
                        _kh = Convert.ToSingle(2.01 * Math.Pow((double)(fMeanRoofHeight / GetZg(sExposureCategory)), (double)(2 / GetAlpha(sExposureCategory))));
                    }
                }
                else
                {
                    // Here every exposure uses the same 15 ft floor.
                    if (fMeanRoofHeight < 15f)
                    {
                        _kh = Convert.ToSingle(2.01 * Math.Pow((double)(15 / GetZg(sExposureCategory)), (double)(2 / GetAlpha(sExposureCategory))));
                    }
                    else
                    {
                        _kh = Convert.ToSingle(2.01 * Math.Pow((double)(fMeanRoofHeight / GetZg(sExposureCategory)), (double)(2 / GetAlpha(sExposureCategory))));
                    }
                }

                return _kh;
            }
            catch
            {
                return _kh;
            }
        }

        /// <summary>
        /// Returns the Content text of the first checked radio, or an empty string when none is
        /// checked. Any exception, such as a null array or element, yields "None".
        /// </summary>
        public string GetTopography(System.Windows.Controls.RadioButton[] optTopography)
        {
            string _topography = string.Empty;
            try
            {
                for (int i = 0; i < optTopography.Length; i++)
                {
                    if (optTopography[i].IsChecked == true)
                    {
                        _topography = Convert.ToString(optTopography[i].Content);
                        break;
                    }
                }
                return _topography;
            }
            catch
            {
                return "None";
            }

        }

        /// <summary>
        /// Returns 0 both when the first radio is checked and when none is checked. GetKzth and
        /// GetKzthParapet add 1 to this value before passing it to Choose.
        /// </summary>
        public int GetTopographyIndex(System.Windows.Controls.RadioButton[] optTopography)
        {
            int _index = 0;
            try
            {
                for (int i = 0; i < optTopography.Length; i++)
                {
                    if (optTopography[i].IsChecked == true)
                    {
                        _index = i;
                        break;
                    }
                }
                return _index;
            }
            catch
            {
                return _index;
            }

        }

        /// <summary>
        /// Converts the checkbox to 1 or 0; an indeterminate (null) state also gives 0.
        /// </summary>
        public int GetParapetIncludeCombinedNetPressureValue()
        {
            int iValue = 0;
            try
            {
                if (WAnalysis.GlobalData.F610_chkIncludeCombinedNetPressure.IsChecked == true)
                {
                    iValue = 1;
                }
                else
                {
                    iValue = 0;
                }
                return iValue;
            }
            catch
            {
                return iValue;
            }
        }

        /// <summary>
        /// Topographic factor at mean roof height. It returns exactly 1 when any of the exemption
        /// tests in Cond0 holds; otherwise it returns (1 + K1·K2·K3)² with K1, K2 and K3 built from
        /// the hill height, its crest distance Lh, the structure distance x and rows of
        /// _kztFactors.
        /// </summary>
        public float GetKzth()
        {

            // Every input is parsed on each call, so a blank topography box throws FormatException
            // to the caller; unlike most methods here, this one has no try/catch.
            float _hillEscarpmentH = Convert.ToSingle(WAnalysis.GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float _hillEscarpmentLh = Convert.ToSingle(WAnalysis.GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            float _meanRoofHight = Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text);
            Int32 _topographyIndex = WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);
            Int32 _exposurecatIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_WD_optExposureCategory);

            // Height-to-length ratio H/Lh; the 0.2 test and the 0.5 cap and switch below all use
            // it. Lh = 0 makes it infinite or NaN rather than throwing.
            var EscarpmentHzLh = _hillEscarpmentH / _hillEscarpmentLh;
            var Cond1_1 = (EscarpmentHzLh < 0.2F ? true : false);
            var Cond1_2 = false;
            // Exemptions by exposure index: indexes 3 and 2 need H under 15; indexes 1 and 0 need
            // H under 60. Example: H = 10 and Lh = 100 give a ratio of 0.1, so Cond1_1 alone
            // forces Kzt = 1.
            var Cond2_1 = ((_exposurecatIndex == 3 && _hillEscarpmentH < 15F) ? true : false);
            var Cond2_2 = ((_exposurecatIndex == 2 && _hillEscarpmentH < 15F) ? true : false); ;
            var Cond2_3 = (((_exposurecatIndex == 1 || _exposurecatIndex == 0) && _hillEscarpmentH < 60F) ? true : false);

            var Cond0 = (Cond1_1 || Cond1_2 || Cond2_1 || Cond2_2 || Cond2_3 ? true : false);

            float _kzth = 1.0F;

            // Three value sets are prepared from the topography index plus one; the K1 choice
            // below then picks among them with the exposure index plus one, the first choice being
            // 0.
            var _hFactor = WAnalysis.GlobalData._GlobalReport.Choose(_topographyIndex + 1, 1.30F, 0.75F, 0.75F, 0.95F, 0F);
            var _DFactor = WAnalysis.GlobalData._GlobalReport.Choose(_topographyIndex + 1, 1.55F, 0.95F, 0.95F, 1.15F, 0F);
            var _BFactor = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(_topographyIndex), _kztFactors, 2, 1);

            // Each candidate uses the ratio capped at 0.5. Example: H = 80 and Lh = 100 give 0.8,
            // so the multiplier used is 0.5.
            var _KdFactor = WAnalysis.GlobalData._GlobalReport.Choose(_exposurecatIndex + 1, 0F, _hFactor * Math.Min(EscarpmentHzLh, 0.5F), Convert.ToSingle(_BFactor) * Math.Min(EscarpmentHzLh, 0.5F), _DFactor * Math.Min(EscarpmentHzLh, 0.5F));

            // Length scale: twice H when the ratio exceeds 0.5, else Lh. With H = 80 and Lh = 100
            // this is 160, and x = 50 gives 50/160 = 0.3125 for the next step.
            var _kp = (EscarpmentHzLh > 0.5F ? _hillEscarpmentH * 2.0F : _hillEscarpmentLh);
            var _structureX = Convert.ToSingle(WAnalysis.GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            var _Lh = _structureX / _kp;
            // K2 = 1 minus that distance ratio over the row's lookup value; the next line clamps
            // it at zero, so a structure far from the crest gets no increase from this term.
            var _UnderCalculation = 1 - (_Lh / WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(_topographyIndex), _kztFactors, 3, 1));
            var _KgFactor = (_UnderCalculation < 0 ? 0 : _UnderCalculation);

            var _UAlpha = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(_topographyIndex, _kztFactors, 4, 1);
            var _L = _kp;


            // K3 = exp(-γ·z/L) with γ from the row's column-4 lookup and z being the mean roof
            // height; L is the same length scale as above.
            var _QzH = Convert.ToSingle(Math.Exp(-_UAlpha * _meanRoofHight / _L));
            // Example: K1 = 0.25, K2 = 0.5 and K3 = 0.8 give (1 + 0.1)² = 1.21.
            _kzth = Cond0 ? 1 : Convert.ToSingle(Math.Pow(1.0F + (_KdFactor * _KgFactor * _QzH), 2.0F));


            return _kzth;
        }



        /// <summary>
        /// Same computation as GetKzth, except that the height fed to K3 is a parapet height chosen
        /// from the report currently selected in _GlobalReport.ReportName.
        /// </summary>
        public float GetKzthParapet()
        {

            float _hillEscarpmentH = Convert.ToSingle(WAnalysis.GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float _hillEscarpmentLh = Convert.ToSingle(WAnalysis.GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);
            float _meanRoofHight = Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text);
            Int32 _topographyIndex = WAnalysis.GlobalData._GlobalReportAP.GetTopographyIndex(WAnalysis.GlobalData.AP_TG_optHillEscarpmentType);
            Int32 _exposurecatIndex = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_WD_optExposureCategory);

            // Default height of 2, used for every report except those tested below and whenever
            // their parapet conditions fail.
            float _z = 2;

            // The figure 6-17 report takes the parapet-height box directly, with no further test.
            if (WAnalysis.GlobalData._GlobalReport.ReportName.Equals(WAnalysis.GlobalData.GetReportName(EnumReportClasses.Fig617_D)))
            {
                _z=Convert.ToSingle(WAnalysis.GlobalData.F617_txtParapetHeight.Text);
            }
            else if(WAnalysis.GlobalData._GlobalReport.ReportName.Equals( WAnalysis.GlobalData.GetReportName(EnumReportClasses.Fig611_D)))
            {
                // For figures 6-11 to 6-15 the height is the parapet elevation minus mean roof
                // height, but only when the include box is ticked, the difference is at least 3
                // and the roof angle is at most 7. Example: elevation 40 and roof height 35 give
                // 5; a difference of 2 falls back to 2.
                var _iFigParapet = Convert.ToInt32(WAnalysis.GlobalData.F611_chkIncludeDesign.IsChecked);
                var _ParapetElevation = Convert.ToSingle(WAnalysis.GlobalData.F611_txtParapetElevation.Text) - Convert.ToSingle(Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text));
                var _RoofAngle = Convert.ToSingle(WAnalysis.GlobalData.F611_txtRoofAngle.Text);

               _z =  _iFigParapet == 1 && _ParapetElevation >= 3.0F && _RoofAngle <= 7 ? _ParapetElevation: 2;
            }
            else if( WAnalysis.GlobalData._GlobalReport.ReportName.Equals( WAnalysis.GlobalData.GetReportName(EnumReportClasses.Fig613_D)))
            {
                 var _iFigParapet = Convert.ToInt32(WAnalysis.GlobalData.F613_chkIncludeDesign.IsChecked);
                var _ParapetElevation = Convert.ToSingle(WAnalysis.GlobalData.F613_txtParapetElevation.Text) - Convert.ToSingle(Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text));
                var _RoofAngle = Convert.ToSingle(WAnalysis.GlobalData.F613_txtRoofAngle.Text);

                _z =  _iFigParapet == 1 && _ParapetElevation >= 3.0F && _RoofAngle <= 7 ? _ParapetElevation: 2;
            }
            else if( WAnalysis.GlobalData._GlobalReport.ReportName.Equals( WAnalysis.GlobalData.GetReportName(EnumReportClasses.Fig614_D)))
            {
                 var _iFigParapet = Convert.ToInt32(WAnalysis.GlobalData.F614_chkIncludeDesign.IsChecked);
                var _ParapetElevation = Convert.ToSingle(WAnalysis.GlobalData.F614_txtParapetElevation.Text) - Convert.ToSingle(Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text));
                var _RoofAngle = Convert.ToSingle(WAnalysis.GlobalData.F614_txtRoofAngle.Text);

                _z =  _iFigParapet == 1 && _ParapetElevation >= 3.0F && _RoofAngle <= 7 ? _ParapetElevation: 2;
            }
            else if( WAnalysis.GlobalData._GlobalReport.ReportName.Equals( WAnalysis.GlobalData.GetReportName(EnumReportClasses.Fig615_D)))
            {
                var _iFigParapet = Convert.ToInt32(WAnalysis.GlobalData.F615_chkIncludeDesign.IsChecked);
                var _ParapetElevation = Convert.ToSingle(WAnalysis.GlobalData.F615_txtParapetElevation.Text) - Convert.ToSingle(Convert.ToSingle(WAnalysis.GlobalData.AP_BS_txtHeight.Text));
                var _RoofAngle = Convert.ToSingle(WAnalysis.GlobalData.F615_txtRoofAngle.Text);
                _z =  (_iFigParapet == 1 && _ParapetElevation >= 3.0F && _RoofAngle <= 7) ? _ParapetElevation: 2;
            }
            else
            {
                _z =2;
            }

            // From here the steps repeat GetKzth one for one under different variable names; only
            // _zCombination replaces the mean roof height.
            var _structureX = Convert.ToSingle(WAnalysis.GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);

            var _Ld = _hillEscarpmentLh;
            var _kp = _hillEscarpmentH;

            var _KhLheffCombination = _kp / _Ld;
            var _Condition1Combination = (_KhLheffCombination < 0.2F ? true : false);

            var _Condition2Combination = false;

            var _Condition3Combination = ((_exposurecatIndex == 3 && _hillEscarpmentH < 15F) ? true : false);
            var _Condition4Combination = ((_exposurecatIndex == 2 && _hillEscarpmentH < 15F) ? true : false);
            var _Condition5Combination = (((_exposurecatIndex == 1 || _exposurecatIndex == 0) && _hillEscarpmentH < 60F) ? true : false);

            var _Condition0Combination = (_Condition1Combination || _Condition2Combination ||
                                          _Condition3Combination || _Condition4Combination ||
                                          _Condition5Combination ? true : false);

            var _h = _hillEscarpmentH;
            var _D = _hillEscarpmentLh;
            var _xCombination = _structureX;

            // The fourth entry is 0.95 here, as in GetKzth. The two tables are separate,
            // so changing one does not change the other.
            var _hFactorCombination = WAnalysis.GlobalData._GlobalReport.Choose(_topographyIndex + 1, 1.30F, 0.75F, 0.75F, 0.95F, 0F);
            var _DFactorCombination = WAnalysis.GlobalData._GlobalReport.Choose(_topographyIndex + 1, 1.55F, 0.95F, 0.95F, 1.15F, 0F);
            var _BFactorCombination = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(_topographyIndex), _kztFactors, 2, 1);

            var _KdFactorCombination = WAnalysis.GlobalData._GlobalReport.Choose(_exposurecatIndex + 1, 0F,
                                                            _hFactorCombination * Math.Min(_KhLheffCombination, 0.5F),
                                                            Convert.ToSingle(_BFactorCombination) * Math.Min(_KhLheffCombination, 0.5F),
                                                            _DFactorCombination * Math.Min(_KhLheffCombination, 0.5F));

            var _K1Combination = (_KhLheffCombination > 0.5 ? _h * 2.0F : _D);
            var _LXCombination = _xCombination / _K1Combination;
            var _UnderCalculationCombination = 1 - (_LXCombination / WAnalysis.GlobalData._GlobalReport.GetVLookupValue(_topographyIndex, _kztFactors, 3, 1));
            var _KgFactorCombination = (_UnderCalculationCombination < 0 ? 0 : _UnderCalculationCombination);

            var _UAlphaCombination = WAnalysis.GlobalData._GlobalReport.GetVLookupValue(_topographyIndex, _kztFactors, 4, 1);
            var _zCombination = _z;
            var _LCombination = _K1Combination;


            // The parapet height, not the roof height, sets the exponential decay, so a taller
            // parapet gives a smaller K3 and a smaller Kzt.
            var _QzHCombination = Convert.ToSingle(Math.Exp(-_UAlphaCombination * _zCombination / _LCombination));

            var _KztCombination = _Condition0Combination ? 1 : Convert.ToSingle(Math.Pow(1.0F + (_KdFactorCombination * _KgFactorCombination * _QzHCombination), 2.0F));


            return _KztCombination;
        }

        /// <summary>
        /// Looks up _arrParapetGCpPlus by the enclosure index plus one, unlike GetGCpiPlus, which
        /// switches on the index itself.
        /// </summary>
        public float GetParapetGCpiPlus(int enclosureClassificationSelectedIndex)
        {
            return WAnalysis.GlobalData._GlobalReport.Choose(enclosureClassificationSelectedIndex + 1, _arrParapetGCpPlus);
        }

        public float GetParapetGCpiMinus(int enclosureClassificationSelectedIndex)
        {
            return WAnalysis.GlobalData._GlobalReport.Choose(enclosureClassificationSelectedIndex + 1, _arrParapetGCpMinus);
        }

        /// <summary>
        /// Exposure coefficient at the given parapet elevation text, using the same power law as
        /// GetKh but with no minimum height. Example, exposure C at 20: 2.01 × (20/900)^(2/9.5) ≈
        /// 0.902.
        /// </summary>
        public float CalculatePIPKp(string parapetElevation)
        {
            double _Kp = 2.01 * Math.Pow(Convert.ToDouble(Convert.ToSingle(parapetElevation) / WAnalysis.GlobalData._GlobalReportAP.Zg),(Convert.ToDouble(2f/WAnalysis.GlobalData._GlobalReportAP.Alpha)));

            return Convert.ToSingle(_Kp);
        }

        /// <summary>
        /// Parapet velocity pressure: Constant × Kp × Kd × Kpt × V² × I × unit factor. Every factor
        /// is read through the shared object, so the call re-parses inputs and may reset the
        /// hurricane checkbox.
        /// </summary>
        public float CalculatePIPQp(float PIPKp)
        {
            return WAnalysis.GlobalData._GlobalReportAP.Constant * PIPKp * WAnalysis.GlobalData._GlobalReportAP.Kd * WAnalysis.GlobalData._GlobalReportAP.Kpt * Convert.ToSingle(Math.Pow(Convert.ToDouble(WAnalysis.GlobalData._GlobalReportAP.BasicWindSpeed), 2.0)) * WAnalysis.GlobalData._GlobalReportAP.ImportanceFactor * WAnalysis.GlobalData._GlobalReport.UnitPressureValue;
        }

        /// <summary>
        /// Net pressure Qp × (GCp − GCpi). A magnitude at or below MinPressure is raised to exactly
        /// MinPressure with the same sign. Example: Qp 20, GCp 0.8 and GCpi 0.18 give 12.4, which
        /// becomes 16 if the minimum is 16; a result of −21.6 is kept.
        /// </summary>
        public float CalculatePPlus(float Qp, float pEPCGCp, float parapetGCpiPlus)
        {
            float iOutput = 0f;
            float iMinPressure = (float)(WAnalysis.GlobalData._GlobalReport.MinPressure);
            if (Math.Abs(Qp * (Convert.ToSingle(pEPCGCp) - parapetGCpiPlus)) <= iMinPressure)
            {
                // Math.Sign returns 0 for a zero result, so an exact zero stays 0 rather than
                // becoming the minimum.
                iOutput = Math.Sign(Qp * (Convert.ToSingle(pEPCGCp) - parapetGCpiPlus)) * iMinPressure;
            }
            else
            {
                iOutput = (Qp * (Convert.ToSingle(pEPCGCp) - parapetGCpiPlus));
            }
            return iOutput;
        }

        /// <summary>
        /// Same rule as CalculatePPlus, applied to the negative internal coefficient.
        /// </summary>
        public float CalculatePMinus(float Qp, float pEPCGCp, float parapetGCpiMinus)
        {
            float iOutput = 0f;
            float iMinPressure = (float)(WAnalysis.GlobalData._GlobalReport.MinPressure);
            if (Math.Abs(Qp * (Convert.ToSingle(pEPCGCp) - parapetGCpiMinus)) <= iMinPressure)
            {
                iOutput = Math.Sign(Qp * (Convert.ToSingle(pEPCGCp) - parapetGCpiMinus)) * iMinPressure;
            }
            else
            {
                iOutput = (Qp * (Convert.ToSingle(pEPCGCp) - parapetGCpiMinus));
            }

            return iOutput;
        }

        /// <summary>
        /// The four DWPP methods apply the same minimum-pressure rule with Qh and the reduced
        /// internal coefficient: P1 uses GcpiPlus1, P2 uses GcpiMinus1, and each returns the result
        /// as text with two decimals. Each call re-reads Qh and the coefficient from the UI.
        /// </summary>
        public string CalculateDWPP1PlusValue(float EPCGCpPlusValue)
        {
            float iOutput = 0f;
            float iQh = WAnalysis.GlobalData._GlobalReportAP.Qh;
            float iGCpiPlus1 = WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
            float iMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(iQh * (EPCGCpPlusValue - iGCpiPlus1)) <= iMinPressure)
            {
                iOutput = Math.Sign(iQh * (EPCGCpPlusValue - iGCpiPlus1)) * iMinPressure;
            }
            else
            {
                iOutput = iQh * (EPCGCpPlusValue - iGCpiPlus1);
            }

            return iOutput.ToString("N2");

        }

        public string CalculateDWPP2PlusValue(float EPCGCpPlusValue)
        {
            float iOutput = 0f;
            float iQh = WAnalysis.GlobalData._GlobalReportAP.Qh;
            float iGCpiMinus1 = WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
            float iMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(iQh * (EPCGCpPlusValue - iGCpiMinus1)) <= iMinPressure)
            {
                iOutput = Math.Sign(iQh * (EPCGCpPlusValue - iGCpiMinus1)) * iMinPressure;
            }
            else
            {
                iOutput = iQh * (EPCGCpPlusValue - iGCpiMinus1);
            }

            return iOutput.ToString("N2");

        }

        public string CalculateDWPP1MinusValue(float EPCGCpMinusValue)
        {
            float iOutput = 0f;
            float iQh = WAnalysis.GlobalData._GlobalReportAP.Qh;
            float iGCpiPlus1 = WAnalysis.GlobalData._GlobalReportAP.GcpiPlus1;
            float iMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;
            if (Math.Abs(iQh * (EPCGCpMinusValue - iGCpiPlus1)) <= iMinPressure)
            {
                iOutput = Math.Sign(iQh * (EPCGCpMinusValue - iGCpiPlus1)) * iMinPressure;
            }
            else
            {
                iOutput = iQh * (EPCGCpMinusValue - iGCpiPlus1);
            }

            return iOutput.ToString("N2");

        }

        public string CalculateDWPP2MinusValue(float EPCGCpMinusValue)
        {
            float iOutput = 0f;
            float iQh = WAnalysis.GlobalData._GlobalReportAP.Qh;
            float iGCpiMinus1 = WAnalysis.GlobalData._GlobalReportAP.GcpiMinus1;
            float iMinPressure = WAnalysis.GlobalData._GlobalReport.MinPressure;

            if (Math.Abs(iQh * (EPCGCpMinusValue - iGCpiMinus1)) <= iMinPressure)
            {
                iOutput = Math.Sign(iQh * (EPCGCpMinusValue - iGCpiMinus1)) * iMinPressure;
            }
            else
            {
                iOutput = iQh * (EPCGCpMinusValue - iGCpiMinus1);
            }
            return iOutput.ToString("N2");

        }

        /// <summary>
        /// Ratio of height to hill length. A zero length gives infinity or NaN, because float
        /// division does not throw, so the catch does not handle that case.
        /// </summary>
        public float GetzLh(float fHieght, float fHillLh)
        {
            float fzLh = 0f;
            try
            {
                return fzLh = fHieght / fHillLh;
            }
            catch
            {
                return fzLh;
            }
        }

        public float GetKd(bool fKd)
        {
            float fK1 = 0f;
            try
            {
                if(fKd)
                {
                    fK1 = 0.850f;
                }
                else
                {
                    fK1 = 1.00f;
                }
                return fK1;
            }
            catch
            {
                return fK1;
            }
        }

        public float GetQh(float fConstant, float fMeanRoofHeight, string sExposureCategory, float fkhtH, float fKd, float fWindSpeed, string sCategory, float fUMinWindPressure)
        {
            float fQh = 0f;
            try
            {
                fQh = Convert.ToSingle(fConstant * GetKh(fMeanRoofHeight, sExposureCategory) * fkhtH * fKd * Math.Pow(fWindSpeed, 2.0) * GetImportanceFactor(sCategory) * fUMinWindPressure);
                return fQh;
            }
            catch
            {
                return fQh;
            }
        }

        /// <summary>
        /// Thin wrappers over the shared index helper; the resulting numbers drive the enclosure
        /// switches below.
        /// </summary>
        public int GetEnclosureClassificationSelectedIndex(System.Windows.Controls.RadioButton[] objRadioButtons)
        {
            return WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(objRadioButtons);
        }

        public int GetReductionFactorForLargeVolBuildSelectedIndex()
        {
            return WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndexWith1(WAnalysis.GlobalData.AP_IPC_optReductionFactor);
        }

        /// <summary>
        /// Caption for indexes 1 to 3; any other index, including 0, gives "Non-classified
        /// buildings".
        /// </summary>
        public string GetEnclosureClassification(int iEnclosureClassification)
        {
            string sEnclosureClassification = string.Empty;
            switch (iEnclosureClassification)
            {
                case 1:
                    sEnclosureClassification = "Open buildings"; break;
                case 2:
                    sEnclosureClassification = "Partially enclosed buildings"; break;
                case 3:
                    sEnclosureClassification = "Enclosed Buildings"; break;
                default:
                    sEnclosureClassification = "Non-classified buildings"; break;
            }
            return sEnclosureClassification;
        }

        /// <summary>
        /// Uses indexes 0 to 2, one lower than GetEnclosureClassification; any other index returns
        /// an empty string.
        /// </summary>
        public string GetParapetEnclosureClassification(int enclosureClassificationIndex)
        {
            string parapetEnclosureClassification = string.Empty;
            switch (enclosureClassificationIndex)
            {
                case 0:
                    parapetEnclosureClassification = "Open";
                    break;
                case 1:
                    parapetEnclosureClassification = "Partially Enclosed"; break;
                case 2:
                    parapetEnclosureClassification = "Enclosed";
                    break;
            }
            return parapetEnclosureClassification;
        }

        /// <summary>
        /// GCpi for index 1 is 0, for 2 it is 0.55 and for 3 it is 0.18. Unlisted indexes also give
        /// 0, the same as index 1.
        /// </summary>
        public float GetGCpiPlus(int iEnclosureClassification)
        {
            float fGCpiPlus = 0f;
            switch (iEnclosureClassification)
            {
                case 1:
                    fGCpiPlus = 0f; break;
                case 2:
                    fGCpiPlus = 0.55f; break;
                case 3:
                    fGCpiPlus = 0.18f; break;
            }
            return fGCpiPlus;
        }

        public float GetGCpiMinus(int iEnclosureClassification)
        {
            float fGCpiMinus = 0f;
            switch (iEnclosureClassification)
            {
                case 1:
                    fGCpiMinus = 0f; break;
                case 2:
                    fGCpiMinus = -0.55f; break;
                case 3:
                    fGCpiMinus = -0.18f; break;
            }
            return fGCpiMinus;
        }

        /// <summary>
        /// Ri is 1 except when enclosure index 2 is combined with reduction option 2. Then Ri = 0.5
        /// × (1 + 1/√(1 + Vi/(22800·Aog))), capped at 1. Example: Aog 100 and Vi 500000 give
        /// √1.2193 ≈ 1.1042, so Ri ≈ 0.5 × 1.9056 ≈ 0.953.
        /// </summary>
        public float GetRi(int fComputeRi, float fAog, float fVi, int iEnclosureClassification)
        {
            float fRi = 1f;
            switch (iEnclosureClassification)
            {
                case 1:
                    fRi = 1f; break;
                case 2:
                    switch (fComputeRi)
                    {
                        case 1:
                            fRi = 1f; break;
                        case 2:

                            // With Aog = 0 and Vi > 0 the inner division is infinite, so the
                            // formula gives exactly 0.5. With both at 0 it is NaN, which the check
                            // below turns into 0.
                            if ((0.5 * (1 + (1 / Math.Sqrt(1 + (fVi / (22800 * fAog)))))) > 1)
                            {
                                fRi = 1f;
                            }
                            else
                            {
                                fRi = Convert.ToSingle(0.5 * (1 + (1 / Math.Sqrt(1 + (fVi / (22800 * fAog))))));
                            }
                            break;
                    }
                    break;
                case 3:
                    fRi = 1f;
                    break;
            }
            // Single.Equals treats NaN as equal to NaN, so this test does catch the 0/0 case,
            // whereas == would not.
            if (fRi.Equals(float.NaN))
            {
                return 0f;
            }
            return fRi;
        }

        /// <summary>
        /// Reduced internal coefficients: 0.55 × 0.953 ≈ 0.524 for the partially enclosed example
        /// above; a 0 GCpi stays 0 whatever Ri is.
        /// </summary>
        public float GetGCpiPlus1(int iEnclosureClassification, int fComputeRi, float fAog, float fVi)
        {
            return GetGCpiPlus(iEnclosureClassification) * GetRi(fComputeRi, fAog, fVi, iEnclosureClassification);
        }

        public float GetGCpiMinus1(int iEnclosureClassification, int fComputeRi, float fAog, float fVi)
        {
            return GetGCpiMinus(iEnclosureClassification) * GetRi(fComputeRi, fAog, fVi, iEnclosureClassification);
        }

        /// <summary>
        /// Subtracts 0.68 from the given coefficient before multiplying by Qh. Example: −0.9 with
        /// Qh 20 gives 20 × (−1.58) = −31.6. The 2E variant below uses the same formula.
        /// </summary>
        public float GetRoofZone2(float fBS2, float fQh)
        {
            try
            {
                //Roof Zone2
                float fRoofZone2 = fQh * ((fBS2) - 0.68f);
                return fRoofZone2;
            }
            catch
            {
                return fBS2;
            }
        }

        public float GetRoofZone2E(float fBS2E, float fQh)
        {
            try
            {
                // Roof Zone2
                float fRoofZone2E = fQh * ((fBS2E) - 0.68f);
                return fRoofZone2E;
            }
            catch
            {
                return fBS2E;
            }
        }

        /// <summary>
        /// Same power law as CalculatePIPKp, but with the figure 6-10 parapet elevation property; a
        /// parse failure returns 0.
        /// </summary>
        public float GetKp()
        {
            double Kp = 0.0;

            try
            {
                Kp = 2.01 * Math.Pow(ParapetElevation / Zg, 2 / Alpha);
                return Convert.ToSingle(Kp);
            }
            catch
            {
                return Convert.ToSingle(Kp);
            }
        }

        /// <summary>
        /// Wraps GetKzthParapet so that parse errors for topography or parapet inputs return 0
        /// instead of throwing.
        /// </summary>
        public float GetKpt()
        {
            double Kpt = 0.0;

            try
            {
                Kpt = GetKzthParapet();
                return Convert.ToSingle(Kpt);
            }
            catch
            {
                return Convert.ToSingle(Kpt);
            }
        }

        /// <summary>
        /// Parapet velocity pressure from the Kp and Kpt properties; any exception, including
        /// failed parsing of an input, returns 0.
        /// </summary>
        public float Getqp()
        {
            double qp = 0.0;

            try
            {
                qp = Constant * Kp * Kpt * Kd * Math.Pow(BasicWindSpeed, 2) * ImportanceFactor * WAnalysis.GlobalData._GlobalReport.UnitPressureValue;
                return Convert.ToSingle(qp);
            }
            catch
            {
                return Convert.ToSingle(qp);
            }
        }

        /// <summary>
        /// Rebuilds the chimney force-coefficient grid from fresh height intervals, carrying over
        /// the ratio column the user typed. The grid's Tag remembers the order option from the
        /// previous call so values can be realigned when the order flips.
        /// </summary>
        public void SetF621_grdFrcCoeChimItemSource()
        {
            float meanRoofHeight = WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;

            int iHeightIntervals = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optHeights);

            int iHeightSelectedOrderPreviously = 0;
            int iHeightSelectedOrderNow = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optOrders);

            string valDisplayedOnUserDefined = WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
            // Two-dimensional array with one row per interval; columns 0 and 1 become the From and
            // To cells.
            float[,] heightInterval = WAnalysis.GlobalData._GlobalReport.HeightIntervalArray(meanRoofHeight,iHeightIntervals,valDisplayedOnUserDefined);

            // Assumes the grid already holds a DataView; its column 2 is the user-entered ratio.
            DataView dv = (DataView)WAnalysis.GlobalData.F621_grdFrcCoeChim.ItemsSource;

            //iHeightSelectedOrderPreviously
            if (!string.IsNullOrEmpty(Convert.ToString(WAnalysis.GlobalData.F621_grdFrcCoeChim.Tag)))
            {
                // An empty Tag, on the first call, counts as order 0.
                iHeightSelectedOrderPreviously = Convert.ToInt32(WAnalysis.GlobalData.F621_grdFrcCoeChim.Tag);
            }

            string[] sHeightRatios = new string[heightInterval.GetUpperBound(0)+1];

            //reverse grid if radio buttons order was changed
            if( iHeightSelectedOrderNow == iHeightSelectedOrderPreviously)
            {
                // Same order: ratios are copied row for row. Intervals beyond the old row count
                // get "", and old rows beyond the new count are dropped.
                for (int i = 0; i <= heightInterval.GetUpperBound(0); i++)
                {
                    if (i < dv.Table.Rows.Count )
                    {
                        sHeightRatios[i] = dv.Table.Rows[i][2].ToString().Trim();
                    }
                    else
                    {
                        sHeightRatios[i] = "";
                    }
                }
            }
            else
            {
                // Order changed: ratios are read from the last old row backwards so each stays
                // with its interval after the rows are re-emitted in the opposite direction.
                // Example: old ratios a, b, c and four new intervals give c, b, a, "".
                for (int j = dv.Table.Rows.Count -1,k=0; k <= heightInterval.GetUpperBound(0); j--, k++)
                {
                    if (j >=0)
                    {
                        sHeightRatios[k] = dv.Table.Rows[j][2].ToString().Trim();
                    }
                    else
                    {
                        sHeightRatios[k] = "";
                    }
                }
            }

            DataTable dt = new DataTable("FrcCoeChim");
            dt.Columns.Add("From_ft", typeof(string));
            dt.Columns.Add("To_ft", typeof(string));
            dt.Columns.Add("Ratio_eAsAg", typeof(string));

            // Order index 0 writes intervals from the last array row to the first; any other order
            // keeps array order. Ratios are always written in the order collected above.
            if (iHeightSelectedOrderNow == 0)
            {
                for (int i = 0, j = heightInterval.GetUpperBound(0); i <= heightInterval.GetUpperBound(0); i++)
                {
                    dt.Rows.Add(heightInterval[j, 0], heightInterval[j, 1], sHeightRatios[i]); j--;
                }
            }
            else
            {
                for (int i = 0; i <= heightInterval.GetUpperBound(0); i++)
                {
                    dt.Rows.Add(heightInterval[i, 0], heightInterval[i, 1], sHeightRatios[i]);
                }
            }

            // Accepting changes leaves every row Unchanged, so later edits are the only
            // modifications the new view reports.
            dt.AcceptChanges();
            // Tag is updated before the new source is bound, so the next call compares against
            // this order.
            WAnalysis.GlobalData.F621_grdFrcCoeChim.Tag = iHeightSelectedOrderNow;
            WAnalysis.GlobalData.F621_grdFrcCoeChim.ItemsSource = dt.DefaultView;
        }

        /// <summary>
        /// Same rebuild as SetF621_grdFrcCoeChimItemSource for the trussed-tower grid. The columns
        /// are added without a type and default to string.
        /// </summary>
        public void SetF622_grdFrcCoePrsTrusTow()
        {
            float meanRoofHeight = WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;

            int iHeightIntervals = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optHeights);

            int iHeightSelectedOrderPreviously = 0;
            int iHeightSelectedOrderNow = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optOrders);

            string valDisplayedOnUserDefined = WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
            float[,] heightInterval = WAnalysis.GlobalData._GlobalReport.HeightIntervalArray(meanRoofHeight,iHeightIntervals,valDisplayedOnUserDefined);

            DataView dv = (DataView)WAnalysis.GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource;

            //iHeightSelectedOrderPreviously
            if (!string.IsNullOrEmpty(Convert.ToString(WAnalysis.GlobalData.F622_grdFrcCoePrsTrusTow.Tag)))
            {
                iHeightSelectedOrderPreviously = Convert.ToInt32(WAnalysis.GlobalData.F622_grdFrcCoePrsTrusTow.Tag);
            }

            string[] sHeightRatios = new string[heightInterval.GetUpperBound(0)+1];

            //reverse grid if radio buttons order was changed
            if( iHeightSelectedOrderNow == iHeightSelectedOrderPreviously)
            {
                for (int i = 0; i <= heightInterval.GetUpperBound(0); i++)
                {
                    if (i < dv.Table.Rows.Count )
                    {
                        sHeightRatios[i] = dv.Table.Rows[i][2].ToString().Trim();
                    }
                    else
                    {
                        sHeightRatios[i] = "";
                    }
                }
            }
            else
            {
                for (int j = dv.Table.Rows.Count -1,k=0; k <= heightInterval.GetUpperBound(0); j--, k++)
                {
                    if (j >=0)
                    {
                        sHeightRatios[k] = dv.Table.Rows[j][2].ToString().Trim();
                    }
                    else
                    {
                        sHeightRatios[k] = "";
                    }
                }
            }

            DataTable dt = new DataTable("FrcCoePrsTrusTow");
            dt.Columns.Add("From_ft");
            dt.Columns.Add("To_ft");
            dt.Columns.Add("Ratio_eAsAg");

            if (iHeightSelectedOrderNow == 0)
            {
                for (int i = 0, j = heightInterval.GetUpperBound(0); i <= heightInterval.GetUpperBound(0); i++)
                {
                    dt.Rows.Add(heightInterval[j, 0], heightInterval[j, 1], sHeightRatios[i]); j--;
                }
            }
            else
            {
                for (int i = 0; i <= heightInterval.GetUpperBound(0); i++)
                {
                    dt.Rows.Add(heightInterval[i, 0], heightInterval[i, 1], sHeightRatios[i]);
                }
            }

            dt.AcceptChanges();
            WAnalysis.GlobalData.F622_grdFrcCoePrsTrusTow.Tag = iHeightSelectedOrderNow;
            WAnalysis.GlobalData.F622_grdFrcCoePrsTrusTow.ItemsSource = dt.DefaultView;
        }

        /// <summary>
        /// Same rebuild for the special-case grid, but two user columns, column 2 and column 3, are
        /// carried over and realigned together.
        /// </summary>
        public void SetSC_grdSpecialCase()
        {
            float meanRoofHeight = WAnalysis.GlobalData._GlobalReportAP.MeanRoofHeight;

            int iHeightIntervals = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optHeights);

            int iHeightSelectedOrderPreviously = 0;
            int iHeightSelectedOrderNow = WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WAnalysis.GlobalData.AP_GM_Intervals_optOrders);

            string valDisplayedOnUserDefined = WAnalysis.GlobalData.AP_GM_Intervals_sUserDefindeGridCol3;
            float[,] heightInterval = WAnalysis.GlobalData._GlobalReport.HeightIntervalArray(meanRoofHeight,iHeightIntervals,valDisplayedOnUserDefined);

            DataView dv = (DataView)WAnalysis.GlobalData.SC_grdSpecialCase.ItemsSource;

            //iHeightSelectedOrderPreviously
            if (!string.IsNullOrEmpty(Convert.ToString(WAnalysis.GlobalData.SC_grdSpecialCase.Tag)))
            {
                iHeightSelectedOrderPreviously = Convert.ToInt32(WAnalysis.GlobalData.SC_grdSpecialCase.Tag);
            }

            string[] sHeightRatios = new string[heightInterval.GetUpperBound(0) + 1];

            // Kept parallel to sHeightRatios so that each row's values from the two user columns
            // stay paired when the order is reversed.
            string[] sHeightCfs = new string[heightInterval.GetUpperBound(0) + 1];

            //reverse grid if radio buttons order was changed
            if (iHeightSelectedOrderNow == iHeightSelectedOrderPreviously)
            {
                for (int i = 0; i <= heightInterval.GetUpperBound(0); i++)
                {
                    if (i < dv.Table.Rows.Count)
                    {
                        sHeightRatios[i] = dv.Table.Rows[i][2].ToString().Trim();
                        sHeightCfs[i] = dv.Table.Rows[i][3].ToString().Trim();
                    }
                    else
                    {
                        sHeightRatios[i] = "";
                        sHeightCfs[i] = "";
                    }
                }
            }
            else
            {
                for (int j = dv.Table.Rows.Count - 1, k = 0; k <= heightInterval.GetUpperBound(0); j--, k++)
                {
                    if (j >= 0)
                    {
                        sHeightRatios[k] = dv.Table.Rows[j][2].ToString().Trim();
                        sHeightCfs[k] = dv.Table.Rows[j][3].ToString().Trim();
                    }
                    else
                    {
                        sHeightRatios[k] = "";
                        sHeightCfs[k] = "";
                    }
                }
            }

            // The four columns are written in the same position order that the next rebuild reads
            // back, indexes 2 and 3 being the user values.
            DataTable dt = new DataTable("SpecialCase");
            dt.Columns.Add("From_ft");
            dt.Columns.Add("To_ft");
            dt.Columns.Add("Af");
            dt.Columns.Add("Cf");

            if (iHeightSelectedOrderNow == 0)
            {
                for (int i = 0, j = heightInterval.GetUpperBound(0); i <= heightInterval.GetUpperBound(0); i++)
                {
                    dt.Rows.Add(heightInterval[j, 0], heightInterval[j, 1], sHeightRatios[i], sHeightCfs[i]);
                    j--;
                }
            }
            else
            {
                for (int i = 0; i <= heightInterval.GetUpperBound(0); i++)
                {
                    dt.Rows.Add(heightInterval[i, 0], heightInterval[i, 1], sHeightRatios[i], sHeightCfs[i]);
                }
            }

            dt.AcceptChanges();
            WAnalysis.GlobalData.SC_grdSpecialCase.Tag = iHeightSelectedOrderNow;
            WAnalysis.GlobalData.SC_grdSpecialCase.ItemsSource = dt.DefaultView;
        }
        #endregion
    }
}
