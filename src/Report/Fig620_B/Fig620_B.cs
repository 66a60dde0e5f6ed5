/*
 * Computes wind pressures and forces and loads them into a ReportViewer. GetReportData names the
 * embedded RDLC layout, sets a long list of string report parameters, and prepares two lists that
 * LocalReport_SubreportProcessing passes to the sub-report whose path contains Fig620_B_Page4. The
 * calculations form one chain: GetKz and GetKzt feed Getqh, GetCf and GetRegionCf look up force
 * coefficients in the _arrCaseAB and _arrRegion tables, pressure is qh·G·Cf but never below
 * GlobalData._GlobalReport.MinPressure, and force is pressure times an area rescaled by the unit
 * factors. Inputs are read again on every call from GlobalData, form text boxes and newly built
 * parameter objects. The methods share only the two table fields, whose rows GetCfC12 and
 * GetRegionCf overwrite just before reading them, and the two sub-report lists. Most calculation
 * methods catch every exception and return 0, a partial value or null instead of throwing.
 */
#region Namespace

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;
using WindAnalysis.Report.GustFactor;
using WindAnalysis.Report.Topogarphy_SubReport;
using WindAnalysis.Report.JobInformation;
#endregion

namespace WindAnalysis.Report.Fig620_B
{
    /// <summary>
    /// Implements IReport through the explicitly implemented GetReportData, so that method can be
    /// called only through an IReport reference. The other members are helpers for that call and
    /// for the public GetSumofF. _arrCaseAB and _arrRegion are instance fields with their own
    /// initializers, so each instance gets its own arrays, and rows rewritten during calculation
    /// stay within that instance.
    /// </summary>
    public class Fig620_B : IReport
    {
        #region Global Data

        #region Jagged Array
        /// <summary>
        /// Thirteen tables of 8 rows each. Column 0 holds a clearance-ratio key, falling from 1 to
        /// 0, and column 1 holds its coefficient. GetCfC1 to GetCfC13 read the tables at index 0 to
        /// 12 in turn. Given their spans, the table at index k gives the full B/s interpolation at
        /// the upper end of span k. So indexes 0 to 12 serve B/s up to 0.05, then 0.1, 0.2, 0.5, 1,
        /// 2, 4, 5, 10, 20, 30, 45, and 1000 as the end point used by GetCfC13. GetCfC12 rewrites
        /// four rows of the table at index 11 each time it runs.
        /// </summary>
        private float[][,] _arrCaseAB =
        {
		    new float[,]{
              {
                #region Fig620.5-B Case A
                    1,
                    1.8f
                }, {
                    0.9f,
                    1.85f
                }, {
                    0.7f,
                    1.9f
                }, {
                    0.5f,
                    1.95f
                }, {
                    0.3f,
                    1.95f
                }, {
                    0.2f,
                    1.95f
                }, {
                    0.16f,
                    1.95f
                }, {
                    0.0f,
                    1.95f
                }
                #endregion
                },
            new float[,] {
                {
                #region Fig620.5-B Case B
                    1,
                    1.7f
                }, {
                    0.9f,
                    1.75f
                }, {
                    0.7f,
                    1.85f
                }, {
                    0.5f,
                    1.85f
                }, {
                    0.3f,
                    1.9f
                }, {
                    0.2f,
                    1.9f
                }, {
                    0.16f,
                    1.9f
                }, {
                    0.0f,
                    1.9f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 0.05
                    1,
                    1.65f
                }, {
                    0.9f,
                    1.7f
                }, {
                    0.7f,
                    1.75f
                }, {
                    0.5f,
                    1.8f
                }, {
                    0.3f,
                    1.85f
                }, {
                    0.2f,
                    1.85f
                }, {
                    0.16f,
                    1.85f
                }, {
                    0.0f,
                    1.85f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 0.1
                    1,
                    1.55f
                }, {
                    0.9f,
                    1.6f
                }, {
                    0.7f,
                    1.7f
                }, {
                    0.5f,
                    1.75f
                }, {
                    0.3f,
                    1.8f
                }, {
                    0.2f,
                    1.8f
                }, {
                    0.16f,
                    1.85f
                }, {
                    0.0f,
                    1.85f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 0.2
                    1,
                    1.45f
                }, {
                    0.9f,
                    1.55f
                }, {
                    0.7f,
                    1.65f
                }, {
                    0.5f,
                    1.75f
                }, {
                    0.3f,
                    1.8f
                }, {
                    0.2f,
                    1.8f
                }, {
                    0.16f,
                    1.8f
                }, {
                    0.0f,
                    1.8f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 0.5
                    1,
                    1.4f
                }, {
                    0.9f,
                    1.5f
                }, {
                    0.7f,
                    1.6f
                }, {
                    0.5f,
                    1.7f
                }, {
                    0.3f,
                    1.8f
                }, {
                    0.2f,
                    1.8f
                }, {
                    0.16f,
                    1.8f
                }, {
                    0.0f,
                    1.8f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 1
                    1,
                    1.35f
                }, {
                    0.9f,
                    1.45f
                }, {
                    0.7f,
                    1.6f
                }, {
                    0.5f,
                    1.7f
                }, {
                    0.3f,
                    1.8f
                }, {
                    0.2f,
                    1.8f
                }, {
                    0.16f,
                    1.85f
                }, {
                    0.0f,
                    1.85f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 2
                    1,
                    1.35f
                }, {
                    0.9f,
                    1.45f
                }, {
                    0.7f,
                    1.55f
                }, {
                    0.5f,
                    1.7f
                }, {
                    0.3f,
                    1.8f
                }, {
                    0.2f,
                    1.8f
                }, {
                    0.16f,
                    1.85f
                }, {
                    0.0f,
                    1.85f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 3
                    1,
                    1.3f
                }, {
                    0.9f,
                    1.4f
                }, {
                    0.7f,
                    1.55f
                }, {
                    0.5f,
                    1.7f
                }, {
                    0.3f,
                    1.8f
                }, {
                    0.2f,
                    1.85f
                }, {
                    0.16f,
                    1.85f
                }, {
                    0.0f,
                    1.85f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 4
                    1,
                    1.3f
                }, {
                    0.9f,
                    1.4f
                }, {
                    0.7f,
                    1.55f
                }, {
                    0.5f,
                    1.7f
                }, {
                    0.3f,
                    1.85f
                }, {
                    0.2f,
                    1.9f
                }, {
                    0.16f,
                    1.9f
                }, {
                    0.0f,
                    1.9f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 5
                    1,
                    1.3f
                }, {
                    0.9f,
                    1.4f
                }, {
                    0.7f,
                    1.55f
                }, {
                    0.5f,
                    1.7f
                }, {
                    0.3f,
                    1.85f
                }, {
                    0.2f,
                    1.9f
                }, {
                    0.16f,
                    1.9f
                }, {
                    0.0f,
                    1.9f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 10
                    1,
                    1.3f
                }, {
                    0.9f,
                    1.4f
                }, {
                    0.7f,
                    1.55f
                }, {
                    0.5f,
                    1.613f
                }, {
                    0.3f,
                    1.85f
                }, {
                    0.2f,
                    1.813f
                }, {
                    0.16f,
                    1.813f
                }, {
                    0.0f,
                    1.813f
                }
                #endregion
            },
            new float[,] {
                {
                #region Fig620.5-B Case C 45
                    1,
                    1.3f
                }, {
                    0.9f,
                    1.4f
                }, {
                    0.7f,
                    1.55f
                }, {
                    0.5f,
                    1.75f
                }, {
                    0.3f,
                    1.85f
                }, {
                    0.2f,
                    1.95f
                }, {
                    0.16f,
                    1.95f
                }, {
                    0.0f,
                    1.95f
                }
                #endregion
            }
        };
        #endregion

        
        // Region A Case C Cf
        private float[][,] _arrRegion = {
            new float[,]{
                #region Region A Case C Cf
                 {
                    2,
                    2.25f
                }, {
                    3,
                    2.6f
                }, {
                    4,
                    2.9f
                }, {
                    5,
                    2.657f
                }, {
                    6,
                    2.829f
                }, {
                    7,
                    2.914f
                }, {
                    8,
                    3.043f
                }, {
                    9,
                    3.129f
                }, {
                    10,
                    3.214f
                }, {
                    13,
                    3.429f
                }, {
                    45,
                    3.686f
                }
                #endregion
            },
            new float[,]{
                #region Region B Case C Cf
                {
                    2,
                    1.5f
                }, {
                    3,
                    1.7f
                }, {
                    4,
                    1.9f
                }, {
                    5,
                    2f
                }, {
                    6,
                    2.15f
                }, {
                    7,
                    2.25f
                }, {
                    8,
                    2.3f
                }, {
                    9,
                    2.35f
                }, {
                    10,
                    2.45f
                }, {
                    13,
                    2.6f
                }, {
                    45,
                    2.55f
                }
                #endregion
            },
            new float[,]{
                #region Region C Case C Cf
                {
                    2,
                    0
                }, {
                    3,
                    1.15f
                }, {
                    4,
                    1.3f
                }, {
                    5,
                    1.45f
                }, {
                    6,
                    1.55f
                }, {
                    7,
                    1.65f
                }, {
                    8,
                    1.7f
                }, {
                    9,
                    1.75f
                }, {
                    10,
                    1.85f
                }, {
                    13,
                    2
                }, {
                    45,
                    1.95f
                }
                #endregion
            },
            new float[,]{
                #region Region DW Case C Cf
                {
                    2,
                    0
                }, {
                    3,
                    0
                }, {
                    4,
                    1.1f
                }, {
                    5,
                    1.05f
                }, {
                    6,
                    1.05f
                }, {
                    7,
                    1.05f
                }, {
                    8,
                    1.05f
                }, {
                    9,
                    1
                }, {
                    10,
                    0.95f
                }, {
                    13,
                    1.5f
                }, {
                    45,
                    1.85f
                }
                #endregion
            },
            new float[,]{
                #region Region DL Case C Cf
                {
                    2,
                    0
                }, {
                    3,
                    0
                }, {
                    4,
                    1.1f
                }, {
                    5,
                    1.05f
                }, {
                    6,
                    1.05f
                }, {
                    7,
                    1.05f
                }, {
                    8,
                    1.05f
                }, {
                    9,
                    1
                }, {
                    10,
                    0.95f
                }, {
                    13,
                    1.35f
                }, {
                    45,
                    1.85f
                }
                #endregion
            },
            new float[,]{
                #region Region E Case C Cf
                {
                    2,
                    0
                }, {
                    3,
                    0
                }, {
                    4,
                    1.1f
                }, {
                    5,
                    1.05f
                }, {
                    6,
                    1.05f
                }, {
                    7,
                    1.05f
                }, {
                    8,
                    1.05f
                }, {
                    9,
                    1
                }, {
                    10,
                    0.95f
                }, {
                    13,
                    0.9f
                }, {
                    45,
                    1.1f
                }
                #endregion
            },
            new float[,]{
                #region Region F Case C Cf
                {
                    2,
                    0
                }, {
                    3,
                    0
                }, {
                    4,
                    0
                }, {
                    5,
                    0
                }, {
                    6,
                    0
                }, {
                    7,
                    0
                }, {
                    8,
                    0
                }, {
                    9,
                    0
                }, {
                    10,
                    0
                }, {
                    13,
                    0.55f
                }, {
                    45,
                    0.55f
                }
                #endregion
            }
        };

        /// <summary>
        /// Sets the layout, every parameter and the sub-report hook on the given viewer. Values are
        /// computed from new helper objects and GlobalData, turned into strings, and passed in one
        /// SetParameters call. The sub-report lists are built last. Nothing in this method itself
        /// catches exceptions, so a failure in a helper constructor, in GetKzt-style parsing
        /// outside a catch, or a ToString on a null property reaches the caller.
        /// </summary>
        void IReport.GetReportData(ReportViewer reportViewer)
        {
            // The string must match the manifest resource name of the RDLC file embedded in this
            // assembly; LocalReport loads the layout definition from that resource.
            reportViewer.LocalReport.ReportEmbeddedResource = "WindAnalysis.Report.Fig620_B.Fig620_B.rdlc";
            
            // All header values and the sign geometry further down are read from this one
            // instance; the reference is cleared once every value has been copied into a
            // parameter.
            Fig620_B_Report_Parameters fig620_B = new Fig620_B_Report_Parameters();
            // Numeric values converted with plain ToString here use the current culture, so their
            // decimal separator follows the user's regional settings.
            ReportParameter expCategory = new ReportParameter("expCategory", fig620_B.ExposureCategory.ToString());
            ReportParameter exposureCategoryConstant = new ReportParameter("exposureCategoryConstant", fig620_B.ExposureCategoryConstant.ToString());
            ReportParameter alpha = new ReportParameter("alpha", fig620_B.Alpha.ToString());
            ReportParameter zg = new ReportParameter("zg", fig620_B.Zg.ToString());
            ReportParameter basicWindSpeed = new ReportParameter("basicWindSpeed", fig620_B.BasicWindSpeed.ToString());
            ReportParameter category = new ReportParameter("category", fig620_B.Category.ToString());
            ReportParameter impFactor = new ReportParameter("impFactor", fig620_B.ImportanceFactor.ToString());
            ReportParameter meanRoofHeight = new ReportParameter("meanRoofHeight", fig620_B.MeanRoofHeight.ToString());
            ReportParameter airDensity = new ReportParameter("airDensity", fig620_B.AirDensity.ToString());
            ReportParameter constant = new ReportParameter("constant", fig620_B.Constant.ToString());
            ReportParameter kh = new ReportParameter("kh", fig620_B.Kh.ToString());
            ReportParameter kd = new ReportParameter("kd", fig620_B.Kd.ToString());
            ReportParameter qh = new ReportParameter("qh", fig620_B.qh.ToString());
            ReportParameter meanSeaLevel = new ReportParameter("meanSeaLevel", fig620_B.MeanSeaLevel.ToString());
            ReportParameter kzth = new ReportParameter("kzth", fig620_B.Kzth.ToString());
            ReportParameter topography = new ReportParameter("topography", fig620_B.Topography.ToString());
            ReportParameter unitLabel = new ReportParameter("unitLabel", fig620_B.UnitLabel.ToString());

            // Gust-factor values come from a newly built DetailGustFactor. Text members such as Gf
            // and the natural-frequency and damping strings pass through unchanged. Numeric ones
            // are rounded to a fixed number of decimals, and lengths and speeds get a unit suffix.
            DetailGustFactor gustFactor = new DetailGustFactor();
            ReportParameter Gf = new ReportParameter("Gf", gustFactor.Gf);

            // The "N2" format rounds to two decimals and adds group separators, so 1234.567
            // becomes "1,234.57 ft" under a culture that groups digits with commas.
            ReportParameter Width = new ReportParameter("Width", (gustFactor.Width).ToString("N2")+" ft");
            ReportParameter Depth = new ReportParameter("Depth", (gustFactor.Depth).ToString("N2") + " ft");
            ReportParameter NaturalFrequency = new ReportParameter("NaturalFrequency", gustFactor.NaturalFrequency);
            ReportParameter DampingRatio = new ReportParameter("DampingRatio", gustFactor.DampingRatio);
            ReportParameter NaturalFrequency_Page3 = new ReportParameter("NaturalFrequency_Page3", gustFactor.NaturalFrequency_Page3);
            ReportParameter DampingRatio_Page3 = new ReportParameter("DampingRatio_Page3", gustFactor.DampingRatio_Page3);
            ReportParameter zmin = new ReportParameter("zmin", (gustFactor.Zmin).ToString("N2")+" ft");
            ReportParameter e = new ReportParameter("e", (gustFactor.E).ToString("N3"));
            ReportParameter l = new ReportParameter("l", (gustFactor.l).ToString("N2") + " ft");
            ReportParameter c = new ReportParameter("c", (gustFactor.C).ToString("N3"));
            ReportParameter bNeg = new ReportParameter("bNeg", (gustFactor.BNegative).ToString("N3"));
            ReportParameter alphaNeg = new ReportParameter("alphaNeg", (gustFactor.AlphaNegative).ToString("N3"));
            ReportParameter bCarrot = new ReportParameter("bCarrot", (gustFactor.BCarrot).ToString("N3"));
            ReportParameter alphaCarrot = new ReportParameter("alphaCarrot", (gustFactor.AlphaCarrot).ToString("N3"));

            ReportParameter z = new ReportParameter("z", (gustFactor.Z).ToString("N2") + " ft");
            ReportParameter lz1 = new ReportParameter("lz1", (gustFactor.Lz1).ToString("N3"));
            // lz2 is the only length in this block shown to one decimal.
            ReportParameter lz2 = new ReportParameter("lz2", (gustFactor.Lz2).ToString("N1") + " ft");
            ReportParameter q = new ReportParameter("q", (gustFactor.Q).ToString("N3"));
            ReportParameter vz = new ReportParameter("vz", (gustFactor.Vz).ToString("N2") + " ft/s");

            ReportParameter n1 = new ReportParameter("n1", (gustFactor.N1).ToString("N3"));
            ReportParameter rn = new ReportParameter("rn", (gustFactor.Rn).ToString("N3"));
            ReportParameter nh = new ReportParameter("nh", (gustFactor.Nh).ToString("N3"));
            ReportParameter nb = new ReportParameter("nb", (gustFactor.Nb).ToString("N3"));
            ReportParameter nl = new ReportParameter("nl", (gustFactor.Nl).ToString("N3"));
            ReportParameter rh = new ReportParameter("rh", (gustFactor.Rh).ToString("N3"));
            ReportParameter rb = new ReportParameter("rb", (gustFactor.Rb).ToString("N3"));
            ReportParameter rL = new ReportParameter("rL", (gustFactor.RL).ToString("N3"));
            ReportParameter r = new ReportParameter("r", (gustFactor.R).ToString("N3"));
            ReportParameter GPeakFactor = new ReportParameter("GPeakFactor", (gustFactor.GPeakFactor).ToString("N3"));
            // gq and gv use ToString without a format, so they appear unrounded, unlike the
            // three-decimal values around them.
            ReportParameter gq = new ReportParameter("gq", (gustFactor.Gq).ToString());
            ReportParameter gv = new ReportParameter("gv", (gustFactor.Gv).ToString());
            ReportParameter gr = new ReportParameter("gr", (gustFactor.Gr).ToString("N3"));
            ReportParameter g = new ReportParameter("g", (gustFactor.G).ToString("N3"));
            ReportParameter GustFactorEq = new ReportParameter("GustFactorEq", gustFactor.GustFactorEq);
            
            // Topography values come from a new AP_Topogarphy_SubReport. Lengths get " ft" and
            // ratios and factors two decimals.
            AP_Topogarphy_SubReport topography_APP = new AP_Topogarphy_SubReport();
            ReportParameter Lh = new ReportParameter("Lh", topography_APP.Lh.ToString("N2") + " ft");
            ReportParameter H = new ReportParameter("H", topography_APP.H.ToString("N2") + " ft");
            ReportParameter Hlh = new ReportParameter("Hlh", topography_APP.H_Lh.ToString("N2"));
            ReportParameter K1 = new ReportParameter("K1", topography_APP.K1.ToString("N2"));
            ReportParameter X = new ReportParameter("X", topography_APP.X.ToString("N2") + " ft");
            ReportParameter Xlh = new ReportParameter("Xlh", topography_APP.X_Lh.ToString("N2"));
            ReportParameter K2 = new ReportParameter("K2", topography_APP.K2Value.ToString("N2"));
            ReportParameter Zlh = new ReportParameter("Zlh", topography_APP.Z_Lh1.ToString("N2"));
            // K3h, heading, hideK2Label and hideZLh are fixed text rather than computed values, so
            // the layout receives the same strings on every run.
            ReportParameter K3h = new ReportParameter("K3h", "Varies with height z");
            ReportParameter K2Label = new ReportParameter("K2Label", topography_APP.K2Label);
            ReportParameter heading = new ReportParameter("heading","K3");
            ReportParameter hideK2Label = new ReportParameter("hideK2Label", "Yes");
            ReportParameter hideZLh = new ReportParameter("hideZLh", "Yes");

            // Job header fields. Each ToString call throws if its property is null, and this
            // method does not catch that.
            JobInformation.JobInformation jobInformtion = new JobInformation.JobInformation();
            ReportParameter companyName = new ReportParameter("companyName", jobInformtion.CompanyName.ToString());
            ReportParameter project = new ReportParameter("project", jobInformtion.Project.ToString());
            ReportParameter subject = new ReportParameter("subject", jobInformtion.Subject.ToString());
            ReportParameter location = new ReportParameter("location", jobInformtion.Location.ToString());
            ReportParameter file = new ReportParameter("file", jobInformtion.File.ToString());
            ReportParameter date = new ReportParameter("date", jobInformtion.Date.ToString());
            ReportParameter eng = new ReportParameter("eng", jobInformtion.Engg.ToString());
            ReportParameter equalTo = new ReportParameter("equalTo", "=");
            // These two parameters are literal formula text for the layout to print; nothing
            // evaluates them.
            ReportParameter eq1 = new ReportParameter("equation1", "= qh." + "G." + "Cf");
            ReportParameter eq2 = new ReportParameter("equation2", "= p." + "As");

            // Sign dimensions and ratios are rounded to two decimals for display. The unrounded
            // ARatio, CRatio, epsilon, Hdrc and DRatio are what the Cf and region methods receive
            // as B/s, clearance ratio, solid-area ratio, return-corner dimension and depth ratio.
            ReportParameter Hds = new ReportParameter("Hds", (fig620_B.Hds).ToString("N2") + " ft");
            ReportParameter Vds = new ReportParameter("Vds", (fig620_B.Vds).ToString("N2") + " ft");
            ReportParameter HeightofSign = new ReportParameter("HeightofSign", (fig620_B.HeightofSign).ToString("N2") + " ft");
            ReportParameter epsilon = new ReportParameter("epsilon", (fig620_B.epsilon).ToString("N2"));
            ReportParameter Hdrc = new ReportParameter("Hdrc", (fig620_B.Hdrc).ToString("N2") + " ft");
            ReportParameter ARatio = new ReportParameter("ARatio", (fig620_B.ARatio).ToString("N2"));
            ReportParameter CRatio = new ReportParameter("CRatio", (fig620_B.CRatio).ToString("N2"));
            ReportParameter DRatio = new ReportParameter("DRatio", (fig620_B.DRatio).ToString("N2"));
            // GetSumofF rebuilds the whole region force list on its own. The total shown here
            // therefore comes from a separate run of the same calculation that fills the region
            // sub-report rows at the end of this method, using the same inputs.
            ReportParameter Sum = new ReportParameter("Sum", (GetSumofF()).ToString("N2"));
            ReportParameter forceLabel = new ReportParameter("forceLabel", fig620_B.ForceLabel);

            // Only clears the local reference; every value needed has already been copied into a
            // string parameter.
            fig620_B = null;
			// LocalReport.SetParameters throws if a name is not declared in the RDLC, so each name
			// in this array must match a parameter defined in the layout.
			reportViewer.LocalReport.SetParameters(new[]
			{
				expCategory,
				exposureCategoryConstant,
				alpha,
				zg,
				basicWindSpeed,
				category,
				impFactor,
				meanRoofHeight,
				airDensity,
				constant,
                kh,
                kd,
				qh,
				meanSeaLevel,
				kzth,
				topography,
				unitLabel,
				Gf,
				Width,
				Depth,
				NaturalFrequency,
				DampingRatio,
                NaturalFrequency_Page3,
				DampingRatio_Page3,
				zmin,
				e,
				l,
				c,
				bNeg,
				alphaNeg,
				bCarrot,
				alphaCarrot,
				z,
				lz1,
				lz2,
				q,
				vz,
				n1,
				rn,
				nh,
				nb,
				nl,
				rh,
				rb,
				rL,
				r,
                GPeakFactor,
				gq,
				gv,
				gr,
				g,
                GustFactorEq,
                Lh,
                H,
                Hlh,
                K1,
                X,
                Xlh,
                K2,
                Zlh,
                K3h,
                K2Label,
                heading,
                hideK2Label,
                hideZLh,
                equalTo,
                companyName,
                project,
                subject,
                location,
                file,
                date,
                eng,
                Hds,
                Vds,
				HeightofSign,
                epsilon,
                Hdrc,
                ARatio,
                CRatio,
                DRatio,
                Sum,
                forceLabel,
				eq1,
				eq2	
			});

			// The handler reads the two list fields only when the report engine processes a
			// sub-report. That is why the fields can be assigned after this subscription, as long
			// as they are filled before the report is rendered.
			reportViewer.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;

            // Each builder returns null if anything inside it throws, and the sub-report then gets
            // a null value for that data source.
            objFig620_B_Case_SubReport_Fields = GetFig620_B_Case_SubReport_Fields();
            objFig620_B_Region_SubReport_Fields = GetFig620_B_Region_SubReport_Fields();
        }

        /// <summary>
        /// Called for each sub-report the engine processes. Only a sub-report whose path contains
        /// Fig620_B_Page4 receives data from this handler; others get nothing added here.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.ReportPath.Contains("Fig620_B_Page4"))
            {
                // The names "Case" and "Region" must match the dataset names in that sub-report's
                // definition for the rows to bind.
                e.DataSources.Add(new ReportDataSource("Case", objFig620_B_Case_SubReport_Fields));
                e.DataSources.Add(new ReportDataSource("Region", objFig620_B_Region_SubReport_Fields));
            }            
        }
        #endregion

        #region Methods to fill the data to the sub-report(s)

        //Fill the sub-report1
        List<Fig620_B_Case_SubReport_Fields> GetFig620_B_Case_SubReport_Fields()
        {
            // Builds the single Case row. The factors and qh are evaluated at HeightofSign, and
            // Cf, p and F come from the _arrCaseAB chain using the report's B/s, clearance ratio
            // and solid-area ratio. Any exception, including one from GetKzt's text parsing on the
            // Kzt line, makes this return null.
            try
            {
                Fig620_B_Report_Parameters report = new Fig620_B_Report_Parameters();
                AP_Topogarphy_SubReport topography_APP = new AP_Topogarphy_SubReport();
                DetailGustFactor gustFactorDetails = new DetailGustFactor();

                float mH = GlobalData._GlobalReportAP.Qh;
                // G from the gust-factor detail is the gust multiplier passed to both GetP and
                // GetF below.
                float gustFactor = gustFactorDetails.G;
                
                List<Fig620_B_Case_SubReport_Fields> ObjFig620_B_SubReport = new List<Fig620_B_Case_SubReport_Fields>();
                // Only one row is ever added, and its label is always "A & B".
                Fig620_B_Case_SubReport_Fields obj = new Fig620_B_Case_SubReport_Fields();
                obj.Case = "A & B";
                // Kz is evaluated at the sign height, so GetKz's minimum heights apply when the
                // sign is low.
                obj.Kz = GetKz(report.HeightofSign, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha).ToString("N2");
                obj.K3 = topography_APP.GetK3(report.HeightofSign).ToString("N2");
                obj.Kzt = GetKzt(report.HeightofSign).ToString("N2");
                obj.Kd = report.Kd;
                // Getqh computes Kz and Kzt again at the same height and with the same inputs, so
                // this qh matches the Kz and Kzt shown on the same row.
                obj.qh = Getqh(report.HeightofSign, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha).ToString("N2");
                obj.Cf = GetCf(report.ARatio, report.CRatio, report.epsilon, _arrCaseAB).ToString("N2");
                // GetP and GetF each call GetCf again instead of reusing the Cf above. Each call
                // reruns the full GetCfC chain, and GetCfC12 rewrites its rows with the same
                // values, so all three agree.
                obj.p = GetP(report.ARatio, report.CRatio, report.epsilon, _arrCaseAB, gustFactor).ToString("N2");
                // F is the force on the full Hds by Vds face at this row's pressure, converted to
                // the force unit inside GetF.
                obj.F = GetF(report.ARatio, report.CRatio, report.epsilon, _arrCaseAB, report.Hds, report.Vds, gustFactor).ToString("N2");

                ObjFig620_B_SubReport.Add(obj);

                return ObjFig620_B_SubReport;
            }
            catch
            {
                return null;
            }
        }

        //Fill the sub-report2
        List<Fig620_B_Region_SubReport_Fields> GetFig620_B_Region_SubReport_Fields()
        {
			// Builds one row per label from GetRegion and pairs it with the Cf, p and F at the
			// same list position. Kz, K3, Kzt, Kd and qh are computed once at HeightofSign and
			// repeated on every row.
			try {
				List<Fig620_B_Region_SubReport_Fields> objColFig620_B_Region_SubReport_Fields = new List<Fig620_B_Region_SubReport_Fields>();

                Fig620_B_Report_Parameters report = new Fig620_B_Report_Parameters();
                AP_Topogarphy_SubReport topography_APP = new AP_Topogarphy_SubReport();
                DetailGustFactor gustFactorDetails = new DetailGustFactor();

                float gustFactor = gustFactorDetails.G;

                // The four lists are computed separately. GetRegionP and GetRegionF each rebuild
                // the Cf list internally, so GetRegionCf runs several times with the same inputs
                // and rewrites _arrRegion[0] with the same values each time.
                List<string> lstRegion = GetRegion(report.ARatio);
				List<float> lstRegionCf = GetFinalRegionCf(report.ARatio, report.CRatio, report.epsilon, report.Hdrc, _arrRegion);
                List<float> lstRegionP = GetRegionP(report.ARatio, report.CRatio, report.epsilon, report.Hdrc, _arrRegion, gustFactor);
                List<float> lstRegionF = GetRegionF(report.ARatio, report.CRatio, report.epsilon, report.Hdrc, _arrRegion, report.Vds, gustFactor);
                
                // None of these five values depends on the region, which is why each row carries
                // the same strings.
                string Kz = (GetKz(report.HeightofSign, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha)).ToString("N2");
                string K3 = (topography_APP.GetK3(report.HeightofSign)).ToString("N2");
                string Kzt = (GetKzt(report.HeightofSign)).ToString("N2");
                string Kd = report.Kd;
                string qh = (Getqh(report.HeightofSign, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha)).ToString("N2");

                // The row count comes from the label list. When B/s is 0 or below, the label list
                // has one entry but the Cf list is empty and GetRegionF returns null. The first
                // indexing then throws, and the method returns null.
                for (int i = 0; i < lstRegion.Count; i++)
                {
                    objColFig620_B_Region_SubReport_Fields.Add(new Fig620_B_Region_SubReport_Fields(
                        lstRegion[i], Kz, K3, Kzt, Kd, qh, lstRegionCf[i].ToString("N2"), lstRegionP[i].ToString("N2"), lstRegionF[i].ToString("N2")));
                }

                return objColFig620_B_Region_SubReport_Fields;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns Kz = 2.01·(z/zg)^(2/α), with a minimum height. When the AP_DE_optStrTyp group's
        /// selected index is 1, the minimum depends on Category: 100 for "A", 30 for "B", 15
        /// otherwise. For any other selection it is always 15. Example: z = 10, zg = 900, α = 9.5
        /// uses 15 and gives 2.01·(15/900)^0.2105 ≈ 0.85.
        /// </summary>
        float GetKz(double Height, string Category, double Zg, double Alpha)
        {
            float Kz = 0.0f;
            try
            {
				// Height is a double passed by value, so raising it to the minimum here does not
				// change the caller's value.
				if (GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_DE_optStrTyp) == 1) {
					if (Category == "A" && Height < 100)
						Height = 100;
					else if (Category == "B" && Height < 30)
						Height = 30;
					else if (Height < 15.0)
						Height = 15.0;
					Kz = Convert.ToSingle(2.01 * Math.Pow(Height / Zg, (2f / Alpha)));
				} else {
					// Here Category is ignored and only the 15 minimum applies. With Category "A"
					// and z = 40, this branch uses 40, while the branch above would use 100.
					Kz = Convert.ToSingle(2.01 * Math.Pow(((Height < 15.0) ? 15.0 : Height) / Zg, (2f / Alpha)));
				}

				return Kz;
			} catch {
				// Kz is assigned only at the end of the try block, so any exception returns 0.
				return Kz;
			}
        }

		/// <summary>
		/// Velocity pressure at the given height: Constant · Kz · Kzt · Kd · V² · I, multiplied by
		/// GlobalData._GlobalReport.UnitPressureValue. Kz uses the passed Category, Zg and Alpha;
		/// the other factors come from GlobalData._GlobalReportAP. Example: Constant 0.00256, Kz
		/// 0.85, Kzt 1, Kd 0.85, V 115, I 1 and a unit factor of 1 give about 24.46.
		/// </summary>
		float Getqh(double Height, string Category, double Zg, double Alpha)
		{
			double qh = 0.0;
			try {
				// Kzt is taken at the same height converted to float, so an exception from
				// GetKzt's text parsing lands in the catch below.
				qh = (GlobalData._GlobalReportAP.Constant * GetKz(Height, Category, Zg, Alpha) * GetKzt(Convert.ToSingle(Height)) * GlobalData._GlobalReportAP.Kd * Math.Pow(GlobalData._GlobalReportAP.BasicWindSpeed, 2.0f) * GlobalData._GlobalReportAP.ImportanceFactor * GlobalData._GlobalReport.UnitPressureValue);

                return Convert.ToSingle(qh);
            }
            catch
            {
                // qh is still 0 when the product throws, so a failure returns 0. GetP and
                // GetRegionP then replace a 0 pressure with MinPressure whenever MinPressure is
                // above 0.
                return Convert.ToSingle(qh);
            }

        }

        /// <summary>
        /// Computes Kzt = (1 + fv12·value2·K2y)² from the hill inputs on the form. value2 falls off
        /// with distance x from the crest and K2y decays with Height. The result is 1 when the
        /// slope or hill height is below the limits for the selected exposure. There is no catch
        /// here, so a parse failure goes to the caller.
        /// </summary>
        float GetKzt(float Height)
        {
			// Rows are keyed by the hill-type index in the first column. The lookups below read
			// columns 2, 3 and 4 as, in order, one exposure's base multiplier, the divisor for x
			// over the horizontal length, and the height decay constant.
			float[,] KztTable = { 
				{
				#region Table
					0,
					1.447f,
					1.5f,
					3
				}, {
					1,
					0.852f,
					4,
					2.5f
				}, {
					2,
					0.852f,
					1.5f,
					2.5f
				}, {
					3,
					1.0529f,
					1.5f,
					4
				}, {
					4,
					0,
					0.25f,
					0
				}
				#endregion
			};
            // Convert.ToSingle on a string throws FormatException for empty or non-numeric text,
            // so these form values must already hold numbers when the report is built.
            float HillHeight = Convert.ToSingle(GlobalData.AP_TG_txtHeightofHillorEscarpmentH.Text);
            float Lh = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindofCrestLh.Text);

            // klhIndex picks the hill-type row in KztTable and the position in the two Choose
            // lists. index is the exposure selection, which drives both the low-hill tests and the
            // multiplier choice.
            int klhIndex = GlobalData._GlobalReportAP.GetTopographyIndex(GlobalData.AP_TG_optHillEscarpmentType);
            int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_WD_optExposureCategory);
            float H = HillHeight;
			float Lh0 = Lh;
			// This is float division, so Lh = 0 gives an infinite or NaN ratio rather than an
			// exception.
			float H_Lh = (H / Lh0);
            // A slope H/Lh below 0.2 alone makes flag true and Kzt exactly 1.
            bool isNone = (H_Lh < 0.2) ? true : false;
            bool isCSA = false;
            // The low-hill cut-off depends on exposure. Index 3 or 2 sets flag below a hill height
            // of 15; index 1 or 0 sets it below 60.
            bool isA = (index == 3 && HillHeight < 15)?true:false;
            bool isB = (index == 2 && HillHeight < 15) ? true : false;
            bool isCD = ((index == 1 || index == 0) && HillHeight < 60) ? true : false;
            bool flag = (isNone || isCSA || isA || isB || isCD);
            
            // The slope used in the multiplier is capped at 0.5, so H/Lh = 0.75 is used as 0.5.
            float fv11 = ((H_Lh > 0.5f) ? 0.5f : H_Lh);
            // fv1 and fv2 are per-hill-type multipliers chosen by position klhIndex + 1; the fifth
            // entry is 0.
            float fv1 = GlobalData._GlobalReport.Choose(klhIndex+1, new float[]{
				#region Values
				1.30f,
				0.75f,
				0.75f,
				0.95f,
				0
				#endregion
			});
			float fv2 = GlobalData._GlobalReport.Choose(klhIndex+1, new float[]{
				#region Values
				1.55f,
				0.95f,
				0.95f,
				1.15f,
				0
				#endregion
			});
			// value1 is the second-column KztTable value for this hill type and serves as the
			// multiplier for one exposure choice.
			float value1 = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(klhIndex), KztTable, 2, 1);
			// fv12 is the chosen multiplier times the capped slope, picked by position index + 1.
			// The first choice is 0, which makes Kzt exactly 1 even when flag is false.
			float fv12 = GlobalData._GlobalReport.Choose(index + 1, new float[]{
				#region Values
				0,
				fv1*fv11,
                value1 * fv11,
				fv2*fv11
				#endregion
			});
			// Above a 0.5 slope, the horizontal length becomes 2H: H = 150 and Lh = 200 use 300.
			// The same length scales both the x term and the height decay.
			float data = ((H_Lh > 0.5f) ? (H * 2.0f) : Lh0);
			float x = Convert.ToSingle(GlobalData.AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
            float XByLhApp10 = x/data;
            // value2 drops linearly as x grows and is clamped at 0 below. The divisor is the third
            // KztTable column for this hill type.
            float X_Lh = (1f - (XByLhApp10 / GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(klhIndex), KztTable, 3, 1)));
            float value2 = (X_Lh < 0f)?0:X_Lh;

            float value3 = GlobalData._GlobalReport.GetVLookupValue(Convert.ToSingle(klhIndex), KztTable, 4, 1);
            float Lh_K2 = data;
            // K2y decays exponentially with Height over the same horizontal length, using the
            // fourth KztTable column as the rate.
            float K2y = Convert.ToSingle(Math.Exp(-value3 * Height / Lh_K2));
            // Example: H = 80 and Lh = 200 give fv12 = 1.447·0.4 = 0.5788. x = 100 with divisor
            // 1.5 gives value2 = 1 − 0.5/1.5 = 0.667. Rate 3 at Height 20 gives K2y = e^−0.3 =
            // 0.741. So Kzt = (1 + 0.5788·0.667·0.741)² ≈ 1.65.
            float Kzt = (flag)? 1f : Convert.ToSingle(Math.Pow((1f + (fv12 * value2 * K2y)), 2.0));

            return Kzt;
        }

        /// <summary>
        /// Picks the GetCfC method whose B/s span contains AspectRatio and returns the Cf at the
        /// end of the list it builds. Each method also runs every method for the lower spans. If
        /// B/s matches no branch (NaN), or a helper returns null, the list lookup throws and the
        /// catch returns 0.
        /// </summary>
        float GetCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f;
            List<float> listValue = new List<float>();
            try
            {
                // Spans include their upper end: B/s = 0.1 goes to GetCfC2 and 0.1001 to GetCfC3.
                // Anything at or below 0.05, including 0 or a negative value, goes to GetCfC1.
                if (AspectRatio <= 0.05f)
                {
                    listValue = GetCfC1(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.05f && AspectRatio <= 0.1f)
                {
                    listValue = GetCfC2(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.1f && AspectRatio <= 0.2f)
                {
                    listValue = GetCfC3(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.2f && AspectRatio <= 0.5f)
                {
                    listValue = GetCfC4(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 0.5f && AspectRatio <= 1f)
                {
                    listValue = GetCfC5(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 1f && AspectRatio <= 2f)
                {
                    listValue = GetCfC6(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 2f && AspectRatio <= 4f)
                {
                    listValue = GetCfC7(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 4f && AspectRatio <= 5f)
                {
                    listValue = GetCfC8(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 5f && AspectRatio <= 10f)
                {
                    listValue = GetCfC9(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 10f && AspectRatio <= 20f)
                {
                    listValue = GetCfC10(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 20f && AspectRatio <= 30f)
                {
                    listValue = GetCfC11(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio > 30f && AspectRatio <= 45f)
                {
                    // B/s = 45 exactly is handled here, before the >= 45 test, so GetCfC13 only
                    // sees values above 45.
                    listValue = GetCfC12(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }
                else if (AspectRatio >= 45f)
                {
                    listValue = GetCfC13(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                }

                // GetCfC1 returns four values with Cf last, at index 3. Every other method returns
                // six values with Cf last, at index 5.
                Cf = (AspectRatio <= 0.05f) ? listValue[3] : listValue[5];

                return Cf;

            }
            catch
            {
                return Cf;
            }
        }

        /// <summary>
        /// Pressure for the Case row: qh at HeightofSign times Gust times Cf, replaced by
        /// GlobalData._GlobalReport.MinPressure when the product is smaller. Example: qh 24.46, G
        /// 0.85 and Cf 1.8375 give about 38.20, which is kept as long as MinPressure is below it.
        /// </summary>
        float GetP(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB, float Gust)
        {
            float p = 0;
            try
            {
                Fig620_B_Report_Parameters fig620_B = new Fig620_B_Report_Parameters();

                float Cf = GetCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float qh = Getqh(fig620_B.HeightofSign, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha);

                p = ((qh * Gust * Cf < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : qh * Gust * Cf));

                return p;
            }
            catch
            {
                return p;
            }
        }

        /// <summary>
        /// Force on the full HD by VD face at the same pressure GetP would return. Cf, qh and the
        /// MinPressure floor are recomputed here instead of calling GetP.
        /// </summary>
        float GetF(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB, float HD, float VD, float Gust)
        {
            float f = 0f;
            try
            {
                Fig620_B_Report_Parameters fig620_B = new Fig620_B_Report_Parameters();

                float Cf = GetCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);
                float qh = Getqh(fig620_B.HeightofSign, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha);
                float p = ((qh * Gust * Cf < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : qh * Gust * Cf));
                // Getqh multiplies by UnitPressureValue, so dividing by it and multiplying by
                // UnitForceValue rescales area times pressure into the force unit. With both
                // factors 1, 10 × 5 × 38.2 gives 1910.
                f = (HD * VD * p) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue;

                return f;
            }
            catch
            {
                return f;
            }
        }

        /// <summary>
        /// Public total of the region forces for the report's own inputs, used for the Sum
        /// parameter. It adds the first GetRegion count of entries from GetRegionF; the remaining
        /// entries of that seven-item list are 0. If the force list is null, the loop throws at
        /// once and the method returns 0.
        /// </summary>
        public float GetSumofF()
        {
            float Sum = 0f;
            try
            {
                DetailGustFactor gustFactorDetails = new DetailGustFactor();
                float gustFactor = gustFactorDetails.G;

                Fig620_B_Report_Parameters fig620_B = new Fig620_B_Report_Parameters();
                List<string> lstRegion = GetRegion(fig620_B.ARatio);
                List<float> lstRegionF = GetRegionF(fig620_B.ARatio, fig620_B.CRatio, fig620_B.epsilon, fig620_B.Hdrc, _arrRegion, fig620_B.Vds, gustFactor);
                for (int i = 0; i < lstRegion.Count; i++)
                {
                    Sum = Sum + lstRegionF[i];
                }
                fig620_B = null;

                return Sum;
            }
            catch
            {
                return Sum;
            }
        }

        /// <summary>
        /// Labels the horizontal strips in units of s. "0 to s" is always added, then one label for
        /// each threshold (1, 2, 3, 4, 5, 10) that B/s strictly exceeds. B/s = 6 gives six labels
        /// ending at "5s to 10s". B/s = 10 also stops there, and only values above 10 add "&gt;10
        /// s".
        /// </summary>
        List<string> GetRegion(float AspectRatio)
        {
            try
            {
                List<string> lstRegion = new List<string>();
			    
				// This label is added even for B/s ≤ 0, while GetFinalRegionCf adds its first Cf
				// only when B/s > 0.
				lstRegion.Add("0 to s");

                if (AspectRatio > 1)
				    lstRegion.Add("s to 2s");

                if (AspectRatio > 2)
				    lstRegion.Add("2s to 3s");

                if (AspectRatio > 3)
				    lstRegion.Add("3s to 4s");

                if (AspectRatio > 4)
				    lstRegion.Add("4s to 5s");

                if (AspectRatio > 5)
				    lstRegion.Add("5s to 10s");

                if (AspectRatio > 10)
				    lstRegion.Add(">10 s");

				return lstRegion;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// One pressure per entry of the region Cf list, each qh at HeightofSign × Gust × Cf and
        /// raised to MinPressure when lower. The list has the same length as the Cf list. A failure
        /// returns null.
        /// </summary>
        List<float> GetRegionP(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion, float Gust)
        {
            float p = 0;
            try
            {
                List<float> lstRegionP = new List<float>();

                Fig620_B_Report_Parameters fig620_B = new Fig620_B_Report_Parameters();

                List<float> lstRegionCf = GetFinalRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion);
                float qh = Getqh(fig620_B.HeightofSign, GlobalData._GlobalReportAP.Category, GlobalData._GlobalReportAP.Zg, GlobalData._GlobalReportAP.Alpha);

                for (int i = 0; i < lstRegionCf.Count; i++)
                {
                    // Example: qh 24.46, G 0.85 and a region Cf of 3.0 give about 62.37.
                    p = ((qh * Gust * lstRegionCf[i] < GlobalData._GlobalReport.MinPressure ? GlobalData._GlobalReport.MinPressure : qh * Gust * lstRegionCf[i]));
                    lstRegionP.Add(p);
                }

                return lstRegionP;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Region forces: each strip's pressure times an area of VD by (length × VD), where the
        /// length in units of VD is the part of B/s that falls inside that strip. On success the
        /// list always has seven entries, with 0 for strips B/s does not reach. For any B/s &gt; 0
        /// the lengths add up to B/s; B/s = 12 gives 1, 1, 1, 1, 1, 5 and 2.
        /// </summary>
        List<float> GetRegionF(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion, float VD, float Gust)
        {
            float f = 0;
            try
            {
                List<float> lstRegionF = new List<float>();

                List<float> lstRegionP = GetRegionP(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, Gust);

                // Below 1, the first strip is only B/s long; at 1 or above it is a full strip. B/s
                // ≤ 0 reaches the else branch, but the pressure list is then empty, so
                // lstRegionP[0] throws and the method returns null.
                if (AspectRatio > 0f  & AspectRatio < 1f)
                {
                    // Example: B/s = 0.6, VD = 4, a pressure of 40 and unit factors of 1 give 40 ×
                    // 0.6 × 16 = 384.
                    f = ((lstRegionP[0] * (float)AspectRatio * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                    lstRegionF.Add(f);
                }
                else
                {
                    f = ((lstRegionP[0] * (float)1 * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                    lstRegionF.Add(f);
                }

                // The next four strips follow one rule. Strip k to k+1 gets length B/s − k when
                // B/s ends inside it, a full 1 when B/s is at or beyond k+1, and 0 when B/s ≤ k.
                // So B/s = 2.5 gives 1, 1 and 0.5 for the first three strips.
                if (AspectRatio > 1)
                {
                    if (AspectRatio > 1f & AspectRatio < 2f)
                    {
                        f = ((lstRegionP[1] * ((float)AspectRatio - 1f) * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                    else
                    {
                        f = ((lstRegionP[1] * 1 * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                }
                else
                {
                    lstRegionF.Add(0);
                }

                if (AspectRatio > 2)
                {
                    if (AspectRatio > 2f & AspectRatio < 3f)
                    {
                        f = ((lstRegionP[2] * ((float)AspectRatio - 2f) * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                    else
                    {
                        f = ((lstRegionP[2] * 1 * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                }
                else
                {
                    lstRegionF.Add(0);
                }

                if (AspectRatio > 3)
                {
                    if (AspectRatio > 3f & AspectRatio < 4f)
                    {
                        f = ((lstRegionP[3] * ((float)AspectRatio - 3f) * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                    else
                    {
                        f = ((lstRegionP[3] * 1 * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                }
                else
                {
                    lstRegionF.Add(0);
                }

                if (AspectRatio > 4)
                {
                    if (AspectRatio > 4f & AspectRatio < 5f)
                    {
                        f = ((lstRegionP[4] * ((float)AspectRatio - 4f) * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                    else
                    {
                        f = ((lstRegionP[4] * 1 * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                }
                else
                {
                    lstRegionF.Add(0);
                }

                // This strip spans five units: B/s = 7 gives length 2, and anything from 10 upward
                // gives the full 5.
                if (AspectRatio > 5)
                {
                    if (AspectRatio > 5f & AspectRatio <= 10f)
                    {
                        f = ((lstRegionP[5] * ((float)AspectRatio - 5f) * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                    else
                    {
                        f = ((lstRegionP[5] * 5 * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                }
                else
                {
                    lstRegionF.Add(0);
                }

                // The last strip has no upper end and takes everything beyond 10, so B/s = 12
                // gives length 2.
                if (AspectRatio > 10)
                {
                    if (AspectRatio > 10f)
                    {
                        f = ((lstRegionP[6] * ((float)AspectRatio - 10f) * VD * VD) / GlobalData._GlobalReport.UnitPressureValue * GlobalData._GlobalReport.UnitForceValue);
                        lstRegionF.Add(f);
                    }
                    else
                    {
                        f = 0;
                        lstRegionF.Add(f);
                    }
                }
                else
                {
                    lstRegionF.Add(0);
                }

                return lstRegionF;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Cf for one region from the _arrRegion table at _jaggedArrIndex. Each table has 11 rows
        /// with B/s keys 2 to 45 in column 0. The method first rewrites rows 3 to 10 of the first
        /// table, then interpolates along B/s between bracket rows, then reduces the result for a
        /// clearance ratio above 0.8 and for a solid-area ratio in [0.7, 1). The table at index 2
        /// has 0 in its first row, and the tables at index 3 to 6 have zeros in their early rows.
        /// </summary>
        float GetRegionCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion, int _jaggedArrIndex)
        {
            float Cf = 0f;
            try
            {
                // The exact and approximate row matches come from GlobalData helpers. The
                // following row is capped at 11, the table's row count, so the last bracket cannot
                // run past the end.
                int jClosestAspectRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(AspectRatio, arrRegion[_jaggedArrIndex], 1, 1);
                int jClosestAspectRatioIndex = GlobalData._GlobalReport.GetMatchIndex(AspectRatio, arrRegion[_jaggedArrIndex], 1, 1);
                int jClosestAspectRatioIncIndex = (jClosestAspectRatioIndex == 11) ? 11 : (jClosestAspectRatioIndex + 1);

				// ff11 is a 0/1 switch: 1 when a return-corner dimension above 0 is given, which
				// applies the depth-ratio reduction to the rewritten rows.
				float ff11 = (HorizontalDimensionReturnCorner > 0f)?1:0;

                Fig620_B_Report_Parameters fig620_B = new Fig620_B_Report_Parameters();

                // Rows 3 to 10 of the first table (keys 5 through 45) are overwritten on every
                // call, reduced or not, so the lookup below always sees these values rather than
                // the initial ones. Rows for keys 2, 3 and 4 keep 2.25, 2.6 and 2.9. With DRatio
                // 0.65 the factor is 0.825, so row 3 becomes 3.10 × 0.825 = 2.5575. The writes
                // happen whatever _jaggedArrIndex is.
                arrRegion[0].SetValue((ff11 == 1) ? ((GetReductionFactor(fig620_B.DRatio)) * 3.10f) : 3.10f, 3, 1);
                arrRegion[0].SetValue((ff11 == 1) ? ((GetReductionFactor(fig620_B.DRatio)) * 3.30f) : 3.30f, 4, 1);
                arrRegion[0].SetValue((ff11 == 1) ? ((GetReductionFactor(fig620_B.DRatio)) * 3.40f) : 3.40f, 5, 1);
                arrRegion[0].SetValue((ff11 == 1) ? ((GetReductionFactor(fig620_B.DRatio)) * 3.55f) : 3.55f, 6, 1);
                arrRegion[0].SetValue((ff11 == 1) ? ((GetReductionFactor(fig620_B.DRatio)) * 3.65f) : 3.65f, 7, 1);
                arrRegion[0].SetValue((ff11 == 1) ? ((GetReductionFactor(fig620_B.DRatio)) * 3.75f) : 3.75f, 8, 1);
                arrRegion[0].SetValue((ff11 == 1) ? ((GetReductionFactor(fig620_B.DRatio)) * 4.00f) : 4.00f, 9, 1);
                arrRegion[0].SetValue((ff11 == 1) ? ((GetReductionFactor(fig620_B.DRatio)) * 4.30f) : 4.30f, 10, 1);
                
				// ff12 and ff13 are the B/s keys of the two bracket rows, and ff14 is the Cf at
				// the first of them. ff15 is the Cf at the exact row when B/s equals a key,
				// otherwise the Cf at the next row.
				float ff12 = GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], jClosestAspectRatioIndex, 1, 1);
				float ff13 = GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], jClosestAspectRatioIncIndex, 1, 1);
                float ff14 = GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], jClosestAspectRatioIndex, 2, 1);
				// Interpolation example for the table at index 1 with B/s = 6.5, bracketed by keys
				// 6 and 7: Cf = 0.5 × (2.25 − 2.15) + 2.15 = 2.20.
				float ff15 = (jClosestAspectRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], jClosestAspectRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrRegion[_jaggedArrIndex], jClosestAspectRatioExactIndex, 2, 1);

                // Region C starts at B/s = 3, so for 2 ≤ B/s < 3 it takes its first non-zero row.
                // At 45 and beyond the last row is used, and at 2 or below the first row is used.
                if (AspectRatio >= 2 && AspectRatio < 3 && _jaggedArrIndex == 2)
                    Cf = arrRegion[_jaggedArrIndex][1, 1];
                else if (AspectRatio >= 45)
                    Cf = arrRegion[_jaggedArrIndex][10, 1];
                else if (AspectRatio <= 2)
                    Cf = arrRegion[_jaggedArrIndex][0, 1];
                else
                    Cf = ((((Math.Abs(AspectRatio - ff12)) / (Math.Abs(ff13 - ff12))) * (ff15 - ff14)) + ff14);

                // ff21 is the solid-area factor 1 − (1 − ratio)^1.5, so a ratio of 0.75 gives 1 −
                // 0.125 = 0.875.
                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));
				// ff22 is applied only when the clearance ratio is above 0.8; a ratio of 0.9
				// scales Cf by 0.9.
				float ff22 = 1.8f - ClearanceRatio;
                float ff23 = (ClearanceRatio > 0.8f) ? 1 : 0;
				float ff24 = ((RatioOfSolidAreaToGrossArea >= 0.70 && (RatioOfSolidAreaToGrossArea < 1)) ? 1 : 0);

				// When both reductions apply they multiply: clearance ratio 0.9 and solid-area
				// ratio 0.75 scale Cf by 0.9 × 0.875 = 0.7875.
				if (ff23 == 1f && ff24 == 1f)
                    Cf = (Convert.ToSingle(ff21) * ff22 * Cf);
                else if (ff23 == 1f && ff24 == 0f)
                    Cf = (ff22 * Cf);
                else if (ff23 == 0f && ff24 == 1f)
                    Cf = (Convert.ToSingle(ff21) * Cf);
                else
                    Cf = Cf;

                return Cf;
            }
            catch
            {
                return Cf;
            }
        }

        /// <summary>
        /// Builds the region Cf list in strip order, one entry for each strip B/s reaches, using
        /// region tables 0 to 6 for the strips "0 to s" through "&gt;10 s". Its thresholds match
        /// GetRegion, except that the first entry needs B/s &gt; 0. A failure in any call returns
        /// null for the whole list.
        /// </summary>
        List<float> GetFinalRegionCf(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float HorizontalDimensionReturnCorner, float[][,] arrRegion)
        {
            try
            {
                List<float> lstRegionF = new List<float>(); ;

                if (AspectRatio > 0f ) //s
                {
                    lstRegionF.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 0));
                }
                if (AspectRatio > 1 ) //s to 2s
                {
                    lstRegionF.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 1));
                }
                if (AspectRatio > 2 ) //2s to 3s
                {
                    lstRegionF.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 2));
                }
                if (AspectRatio > 3 ) //3s to 4s
                {
                    lstRegionF.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 3));
                }
                if (AspectRatio > 4) //4s to 5s
                {
                    lstRegionF.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 4));
                }
                if (AspectRatio > 5) //5s to 10s
                {
                    lstRegionF.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 5));
                }
                if (AspectRatio > 10) //>10 s
                {
                    lstRegionF.Add(GetRegionCf(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, HorizontalDimensionReturnCorner, arrRegion, 6));
                }

                return lstRegionF;
            }
            catch
            {
                return null;
            }
           
        }

        /// <summary>
        /// Cf for B/s up to 0.05 from the table at index 0, interpolated on clearance ratio only.
        /// Every other GetCfC method reaches this one through its chain of calls and reads its
        /// entry at index 2.
        /// </summary>
        List<float> GetCfC1(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 0;
            try
            {
                List<float> listValue = new List<float>();
                // GetExactMatchIndex gives -1 when the clearance ratio equals no key; only then
                // does the second bracket row supply ff14.
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                // The bracket number counts table rows from 1 and names the row whose key is the
                // top of the interval. For example, 0.8 falls in (0.7, 0.9] and gets 2, the row
                // with key 0.9, and the row after it (key 0.7) is the lower end. Above 1 no branch
                // matches and the number stays 0.
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                // Bracket 8 (clearance ratio ≤ 0) has no row after it, so both ends of the bracket
                // are the same row.
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                // ff11 and ff12 are the clearance keys at the two bracket ends, and ff13 is the Cf
                // at the first end.
                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex,1,1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                // Example for this table at clearance ratio 0.8: ff13 = 1.85 (key 0.9) and ff14 =
                // 1.9 (key 0.7), so the interpolation below gives 1.85 + (0.1/0.2) × 0.05 = 1.875.
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                float ff15 = 0f;

                // A clearance ratio of exactly 0 reads the last row directly, because through the
                // formula both keys would be 0 and the step would be 0 divided by 0.
                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);
                // Other columns read this entry (index 2) as the value at the lower end of their
                // aspect-ratio span, so it is filled for every B/s.
                listValue.Add(ff15);
                // The solid-area factor applies only for ratios in [0.7, 1), so a ratio of 0.75
                // turns 1.875 into about 1.641.
                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff15 * Convert.ToSingle(ff21);
                else
                    Cf = ff15;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 0.05 &lt; B/s ≤ 0.1. It interpolates on clearance ratio in the table at index 1,
        /// then moves linearly in B/s from GetCfC1's value at 0.05 to this table's value at 0.1.
        /// Outside that span ff24 and ff16 are 0, but index 2 still holds this table's value for
        /// the next method up the chain.
        /// </summary>
        List<float> GetCfC2(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 1;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex,1,1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                // Runs the method for the span below. If that returns null, reading its index 2
                // throws and this method returns null too.
                List<float> listValueCaseAcheck = GetCfC1(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 0.05f && AspectRatio <= 0.1f)
                { 
                    // Example at clearance ratio 0.8: this table gives 1.80 and GetCfC1 gives
                    // 1.875, so B/s = 0.075 yields 1.875 + (1.80 − 1.875) × 0.5 = 1.8375.
                    ff16 = ((ff15 - listValueCaseAcheck[2]) * (((float)AspectRatio - 0.05f) / 0.05f)); ff24 = listValueCaseAcheck[2] + ff16; 
                }
                else 
                { 
                    ff16 = 0f; ff24 = 0f; 
                }

                // From here on the list is: first-end Cf, second-end Cf, clearance-interpolated
                // Cf, B/s-interpolated Cf, the B/s increment, and the final Cf.
                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 0.1 &lt; B/s ≤ 0.2 from the table at index 2, stepping from GetCfC2's value at
        /// 0.1. Because GetCfC2 in turn runs GetCfC1, each level re-evaluates every lower table.
        /// </summary>
        List<float> GetCfC3(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 2;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i],jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseBcheck = GetCfC2(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);
                listValue.Add(ff15);

                if (AspectRatio > 0.1f && AspectRatio <= 0.2f)
                { 
                    // Example at clearance ratio 0.8: 1.80 at B/s 0.1 and 1.725 here, so B/s =
                    // 0.15 gives 1.80 − 0.075 × 0.5 = 1.7625.
                    ff16 = ((ff15 - listValueCaseBcheck[2]) * (((float)AspectRatio - 0.1f) / 0.1f)); ff24 = listValueCaseBcheck[2] + ff16; 
                }
                else 
                { 
                    ff16 = 0f; ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 0.2 &lt; B/s ≤ 0.5 from the table at index 3; the span width 0.3 is the divisor
        /// of the B/s step.
        /// </summary>
        List<float> GetCfC4(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 3;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex,1,1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseCcheck = GetCfC3(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 0.2f && AspectRatio <= 0.5f)
                { 
                    // Example at clearance ratio 0.8: 1.725 at B/s 0.2 and 1.65 here, so B/s =
                    // 0.35 gives 1.725 − 0.075 × 0.5 = 1.6875.
                    ff16 = ((ff15 - listValueCaseCcheck[2]) * (((float)AspectRatio - 0.2f) / 0.3f)); ff24 = listValueCaseCcheck[2] + ff16; 
                }
                else 
                {
                    ff16 = 0f; 
                    ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 0.5 &lt; B/s ≤ 1 from the table at index 4, stepping from GetCfC4's value at 0.5
        /// over a span of 0.5.
        /// </summary>
        List<float> GetCfC5(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 4;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseDcheck = GetCfC4(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 0.5f && AspectRatio <= 1f)
                { 
                    // Example at clearance ratio 0.8: 1.65 at B/s 0.5 and 1.60 here, so B/s = 0.75
                    // gives 1.625.
                    ff16 = ((ff15 - listValueCaseDcheck[2]) * (((float)AspectRatio - 0.5f) / 0.5f)); ff24 = listValueCaseDcheck[2] + ff16; 
                }
                else {
                    ff16 = 0f; 
                    ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 1 &lt; B/s ≤ 2 from the table at index 5; the span is one unit wide, so the
        /// divisor is 1.
        /// </summary>
        List<float> GetCfC6(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 5;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseEcheck = GetCfC5(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 1f && AspectRatio <= 2f)
                {
                    // Example at clearance ratio 0.8: 1.60 at B/s 1 and 1.55 here, so B/s = 1.5
                    // gives 1.575.
                    ff16 = ((ff15 - listValueCaseEcheck[2]) * (((float)AspectRatio - 1f) / 1f)); ff24 = listValueCaseEcheck[2] + ff16; 
                }
                else
                { 
                    ff16 = 0f; ff24 = 0f; 
                }
                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 2 &lt; B/s ≤ 4 from the table at index 6, over a two-unit span.
        /// </summary>
        List<float> GetCfC7(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 6;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseFcheck = GetCfC6(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 2f && AspectRatio <= 4f)
                { 
                    // Example at clearance ratio 0.8: 1.55 at B/s 2 and 1.525 here (midway between
                    // 1.45 and 1.6), so B/s = 3 gives 1.5375.
                    ff16 = ((ff15 - listValueCaseFcheck[2]) * (((float)AspectRatio - 2f) / 2f)); ff24 = listValueCaseFcheck[2] + ff16; 
                }
                else 
                { 
                    ff16 = 0f;
                    ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 4 &lt; B/s ≤ 5 from the table at index 7, over a one-unit span.
        /// </summary>
        List<float> GetCfC8(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 7;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseGcheck = GetCfC7(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 4f && AspectRatio <= 5f)
                { 
                    // Example at clearance ratio 0.8: 1.525 at B/s 4 and 1.50 here, so B/s = 4.5
                    // gives 1.5125.
                    ff16 = ((ff15 - listValueCaseGcheck[2]) * (((float)AspectRatio - 4f) / 1f)); ff24 = listValueCaseGcheck[2] + ff16; 
                }
                else 
                { 
                    ff16 = 0f; ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 5 &lt; B/s ≤ 10 from the table at index 8, over a five-unit span.
        /// </summary>
        List<float> GetCfC9(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 8;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex =(jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseHcheck = GetCfC8(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 5f && AspectRatio <= 10f)
                {
                    // Example at clearance ratio 0.8: 1.50 at B/s 5 and 1.475 here, so B/s = 7.5
                    // gives 1.4875.
                    ff16 = ((ff15 - listValueCaseHcheck[2]) * (((float)AspectRatio - 5f) / 5f)); ff24 = listValueCaseHcheck[2] + ff16; 
                }
                else 
                {
                    ff16 = 0f; ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 10 &lt; B/s ≤ 20 from the table at index 9, over a ten-unit span.
        /// </summary>
        List<float> GetCfC10(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 9;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseIcheck = GetCfC9(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7, 1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 10f && AspectRatio <= 20f)
                {
                    // Example at clearance ratio 0.4, between keys 0.5 and 0.3: the table at index
                    // 8 gives 1.75 and this one 1.775, so B/s = 15 gives 1.7625.
                    ff16 = ((ff15 - listValueCaseIcheck[2]) * (((float)AspectRatio - 10f) / 10f)); ff24 = listValueCaseIcheck[2] + ff16; 
                }
                else 
                { 
                    ff16 = 0f; ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 20 &lt; B/s ≤ 30 from the table at index 10. Its values equal those of the table
        /// at index 9, so across this span ff16 is 0 and ff24 is the value reached at B/s 20.
        /// </summary>
        List<float> GetCfC11(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 10;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseJcheck = GetCfC10(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7, 1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 20f && AspectRatio <= 30f)
                {
                    ff16 = ((ff15 - listValueCaseJcheck[2]) * (((float)AspectRatio - 20f) / 10f)); ff24 = listValueCaseJcheck[2] + ff16; 
                }
                else
                {
                    ff16 = 0f; ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for 30 &lt; B/s ≤ 45 from the table at index 11, stepping from GetCfC11's value at 30
        /// over a 15-unit span. The rows not rewritten below keep their initial values.
        /// </summary>
        List<float> GetCfC12(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 11;
            try
            {
                // This writes B/s-dependent values into rows 3, 5, 6 and 7 of column index 11 in
                // the shared table, and the values stay there after the call. Example: B/s = 37.5
                // gives row 3 = 1.70 + 0.5·0.05 = 1.725. GetCfC13 also reaches this code through
                // its call to GetCfC12; a B/s above 45 writes the values for 45.
                arrCaseAB[11].SetValue((((Math.Min(AspectRatio, 45f) - 30f) / 15f) * 0.049999952f) + 1.70f, 3, 1);
                // Rows 5 to 7 scale from 1.90 at B/s 30 to 1.95 at 45, so B/s = 37.5 gives 1.925.
                arrCaseAB[11].SetValue((((Math.Min(AspectRatio, 45f) - 30f) / 15f) * 0.05000007f) + 1.90f, 5, 1);
                arrCaseAB[11].SetValue((((Math.Min(AspectRatio, 45f) - 30f) / 15f) * 0.05000007f) + 1.90f, 6, 1);
                arrCaseAB[11].SetValue((((Math.Min(AspectRatio, 45f) - 30f) / 15f) * 0.05000007f) + 1.90f, 7, 1);

                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseKcheck = GetCfC11(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7, 1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio > 30f && AspectRatio <= 45f)
                {
                    // Example at clearance ratio 0.4 and B/s = 37.5: the rewritten key-0.5 row
                    // (1.725) and the key-0.3 row (1.85) give 1.7875, and the table at index 10
                    // gives 1.775, so ff24 = 1.775 + 0.0125 × 0.5 = 1.78125.
                    ff16 = ((ff15 - listValueCaseKcheck[2]) * (((float)AspectRatio - 30f) / 15f)); ff24 = listValueCaseKcheck[2] + ff16; 
                }
                else 
                { 
                    ff16 = 0f;
                    ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));

                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Cf for B/s above 45 from the table at index 12, stepping from GetCfC12's value at 45
        /// over a span of 955. Called from here, GetCfC12 writes its B/s = 45 values, after which
        /// the table at index 11 holds the same numbers as the one at index 12. So ff16 is 0 and
        /// ff24 equals the value at 45 for every B/s in this range.
        /// </summary>
        List<float> GetCfC13(float AspectRatio, float ClearanceRatio, float RatioOfSolidAreaToGrossArea, float[][,] arrCaseAB)
        {
            float Cf = 0f; int i = 12;
            try
            {
                List<float> listValue = new List<float>();
                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(ClearanceRatio, arrCaseAB[i], 1, 1);
                int jClosestClearanceRatioIndex = 0;
                if (ClearanceRatio <= 1 && ClearanceRatio > 0.9) { jClosestClearanceRatioIndex = 1; }
                else if (ClearanceRatio <= 0.9 && ClearanceRatio > 0.7) { jClosestClearanceRatioIndex = 2; }
                else if (ClearanceRatio <= 0.7 && ClearanceRatio > 0.5) { jClosestClearanceRatioIndex = 3; }
                else if (ClearanceRatio <= 0.5 && ClearanceRatio > 0.3) { jClosestClearanceRatioIndex = 4; }
                else if (ClearanceRatio <= 0.3 && ClearanceRatio > 0.2) { jClosestClearanceRatioIndex = 5; }
                else if (ClearanceRatio <= 0.2 && ClearanceRatio > 0.16) { jClosestClearanceRatioIndex = 6; }
                else if (ClearanceRatio <= 0.16 && ClearanceRatio > 0) { jClosestClearanceRatioIndex = 7; }
                else if (ClearanceRatio <= 0) { jClosestClearanceRatioIndex = 8; }
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 8) ? 8 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIndex, 2, 1);
                listValue.Add(ff13);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrCaseAB[i], jClosestClearanceRatioExactIndex, 2, 1);
                listValue.Add(ff14);

                List<float> listValueCaseLcheck = GetCfC12(AspectRatio, ClearanceRatio, RatioOfSolidAreaToGrossArea, arrCaseAB);

                float ff15 = 0f; float ff24 = 0f; float ff16 = 0f;

                if (ClearanceRatio == 0)
                    ff15 = arrCaseAB[i][7,1];
                else
                    ff15 = ((((Math.Abs(ClearanceRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                listValue.Add(ff15);

                if (AspectRatio >= 45)
                {
                    ff16 = ((ff15 - listValueCaseLcheck[2]) * (((float)AspectRatio - 45f) / 955f)); ff24 = listValueCaseLcheck[2] + ff16; 
                }
                else 
                {
                    ff16 = 0f; ff24 = 0f; 
                }

                listValue.Add(ff24);
                listValue.Add(ff16);

                double ff21 = 1 - (Math.Pow((1 - RatioOfSolidAreaToGrossArea), 1.5));
                
                if (RatioOfSolidAreaToGrossArea >= 0.70 && RatioOfSolidAreaToGrossArea < 1)
                    Cf = ff24 * Convert.ToSingle(ff21);
                else
                    Cf = ff24;
                listValue.Add(Cf);
                return listValue;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Depth-ratio reduction factor from four points (0 → 1, 0.3 → 0.9, 1 → 0.75, 2 → 0.6),
        /// interpolated linearly between points and fixed at 0.6 from 2 upward. Example: 0.65 lies
        /// between 0.3 and 1, giving 0.9 + 0.5 × (0.75 − 0.9) = 0.825. A failure returns 0, and
        /// GetRegionCf multiplies that into its rewritten rows.
        /// </summary>
        float GetReductionFactor(float DepthRatio)
        {
            float ReductionFactor = 0;
            try
            {
                float[,] arrDRatio = {
	            {
					0,
					1
				}, {
					0.30f,
					0.9f
				}, {
					1,
					0.75f
				}, {
					2,
					0.6f
				}
			};

                int jClosestClearanceRatioExactIndex = GlobalData._GlobalReport.GetExactMatchIndex(DepthRatio, arrDRatio, 1, 1);
                // A found exact index is raised by one before it is passed to GetIndexValue. -1 is
                // kept as is, so that the next bracket row supplies ff14.
                jClosestClearanceRatioExactIndex = (jClosestClearanceRatioExactIndex == -1) ? jClosestClearanceRatioExactIndex : (jClosestClearanceRatioExactIndex + 1);

                int jClosestClearanceRatioIndex = GlobalData._GlobalReport.GetMatchIndex(DepthRatio, arrDRatio, 1, 1);
                // The following row is capped at 4, the table's row count, so the last bracket
                // does not run past the end.
                int jClosestClearanceRatioIncIndex = (jClosestClearanceRatioIndex == 4) ? 4 : (jClosestClearanceRatioIndex + 1);

                float ff11 = GlobalData._GlobalReport.GetIndexValue(arrDRatio, jClosestClearanceRatioIndex, 1, 1);
                float ff12 = GlobalData._GlobalReport.GetIndexValue(arrDRatio, jClosestClearanceRatioIncIndex, 1, 1);
                float ff13 = GlobalData._GlobalReport.GetIndexValue(arrDRatio, jClosestClearanceRatioIndex, 2, 1);
                float ff14 = (jClosestClearanceRatioExactIndex == -1) ? GlobalData._GlobalReport.GetIndexValue(arrDRatio, jClosestClearanceRatioIncIndex, 2, 1) : GlobalData._GlobalReport.GetIndexValue(arrDRatio, jClosestClearanceRatioExactIndex, 2, 1);

                // From 2 upward the last row is used directly, since no row lies beyond it to
                // interpolate toward.
                if (DepthRatio >= 2)
                    ReductionFactor = arrDRatio[3,1];
                else
                    ReductionFactor = ((((Math.Abs(DepthRatio - ff11)) / (Math.Abs(ff12 - ff11))) * (ff14 - ff13)) + ff13);

                return ReductionFactor;
            }
            catch
            {
                return ReductionFactor;
            }
        }

        /// <summary>
        /// Case rows for the Fig620_B_Page4 sub-report. The list starts empty, is replaced at the
        /// end of each GetReportData call, and holds null if its builder failed.
        /// </summary>
        List<Fig620_B_Case_SubReport_Fields> objFig620_B_Case_SubReport_Fields = new List<Fig620_B_Case_SubReport_Fields>();
        /// <summary>
        /// Region rows for the same sub-report, replaced the same way. The handler passes whatever
        /// these two fields hold when the sub-report is processed.
        /// </summary>
        List<Fig620_B_Region_SubReport_Fields> objFig620_B_Region_SubReport_Fields = new List<Fig620_B_Region_SubReport_Fields>();
            #endregion
    }
}
