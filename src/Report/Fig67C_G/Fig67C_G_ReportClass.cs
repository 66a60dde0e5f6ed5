/*
 * Supplies read-only data objects to a report. Fig67C_G_Report_Parameters exposes getters that
 * read from the shared GlobalData._GlobalReportAP object and from form controls held on GlobalData
 * each time they are called, so the report sees whatever the analysis and the form hold at that
 * moment. A few string properties are computed rather than copied: a velocity-pressure label and a
 * Kzz1 value driven by one radio group, and a set of Hidden* strings that stay empty unless a
 * reduction-factor option and an enclosure classification select them. The remaining classes are
 * row records, one per report table, whose constructors store the given strings in private fields
 * exposed through getters.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.Fig67C_G
{
   /// <summary>
   /// Nothing here is cached: every getter goes back to GlobalData on each read. If _GlobalReportAP
   /// or one of the referenced form controls is null when the report reads a property, that getter
   /// throws NullReferenceException.
   /// </summary>
   internal class Fig67C_G_Report_Parameters
   {
      public float Constant
      {
         get { return GlobalData._GlobalReportAP.Constant; }
      }

      public float MeanSeaLevel
      {
         get { return GlobalData._GlobalReportAP.MeanSeaLevel; }
      }

      public float AirDensity
      {
         get { return GlobalData._GlobalReportAP.AirDensity; }
      }

      public string Category
      {
         get { return GlobalData._GlobalReportAP.Category; }
      }

      public float ImportanceFactor
      {
         get { return GlobalData._GlobalReportAP.ImportanceFactor; }
      }

      public string ExposureCategory
      {
         get { return GlobalData._GlobalReportAP.ExpCategory; }
      }

      public string ExposureCategoryConstant
      {
         // Looks up the exposure constant by passing ExpCategory, as a string, to
         // GetExposureCategoryConstant. A null ExpCategory makes the ToString call throw before
         // the lookup runs.
         get { return GlobalData._GlobalReportAP.GetExposureCategoryConstant(GlobalData._GlobalReportAP.ExpCategory.ToString()); }
      }

      public float Alpha
      {
         get { return GlobalData._GlobalReportAP.Alpha; }
      }

      public float Zg
      {
         get { return GlobalData._GlobalReportAP.Zg; }
      }

      public float BasicWindSpeed
      {
         get { return GlobalData._GlobalReportAP.BasicWindSpeed; }
      }

      public float StructureHeight
      {
         // The report's structure height is taken from MeanRoofHeight; there is no separate height
         // field on _GlobalReportAP.
         get { return GlobalData._GlobalReportAP.MeanRoofHeight; }
      }

      public float Width
      {
         get { return GlobalData._GlobalReportAP.Width; }
      }

      public float Depth
      {
         get { return GlobalData._GlobalReportAP.Depth; }
      }

      public float Kh
      {
         get { return WAnalysis.GlobalData._GlobalReportAP.Kh; }
      }

      /// <summary>
      /// Kzz and Kzz1 are both driven by the F67_optVelocityPressure group. Kzz gives the
      /// descriptive text, and Kzz1 gives the number that goes with it.
      /// </summary>
      public string Kzz
      {
         get { return GetKzz(); }
      }

      public string Kzz1
      {
         get { return GetKzz1(); }
      }

      public float Kzt
      {
         // The report's Kzt is read from the Kzth field.
         get { return WAnalysis.GlobalData._GlobalReportAP.Kzth; }
      }

      public string Topography
      {
         get { return WAnalysis.GlobalData._GlobalReportAP.Topography; }
      }

      public float Kd
      {
         get { return GlobalData._GlobalReportAP.Kd; }
      }

      /// <summary>
      /// Each of the five Hidden* properties uses the same two-step test. Its text is non-empty
      /// only under one reduction-factor option and one enclosure classification, so the label, the
      /// equals sign and the Aog and Vi values appear or blank out together on the report.
      /// </summary>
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

      public string GetKzz()
      {
         try
         {
            // The second entry is the one matched by index value 2, the same value GetKzz1 tests.
            // This keeps the label and the computed Kzz1 figure in step.
            string[] choices = new string[2];
            choices[0] = "Not Used";
            choices[1] = "z = highest opening affecting pressure ";


            // The selected index comes from GetRadioButtonGroupSelectedIndexWith1. Choose then
            // maps that index onto the choices array, so adding a radio option means extending
            // this array to match.
            int index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
            return GlobalReport.Instance.Choose(index, choices);
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Builds Kzz1 only when the velocity-pressure group reports index 2; any other selection
      /// returns the empty string set below. Parse or math failures pass to the caller through the
      /// catch block.
      /// </summary>
      public string GetKzz1()
      {
         int index;
         string kzz;
         float qiqz;
         string retVal;

         try
         {
            index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.F67_optVelocityPressure);
            kzz = string.Empty;
            // Starting from an empty string means any index other than 2 leaves a blank cell
            // rather than a stale number.
            if (index == 2)
            {
               // Convert.ToSingle parses with the current culture. An empty or non-numeric entry
               // in F67_txtQiqz throws FormatException, which propagates out of this method.
               qiqz = Convert.ToSingle(GlobalData.F67_txtQiqz.Text);
               // Computes 2.01 × (z / Zg)^(2 / Alpha), where z is the entered height raised to a
               // floor of 15, then formats it with two decimals. For example, z = 30, Zg = 900 and
               // Alpha = 9.5 give 30/900 = 0.0333 and an exponent of 0.2105. The power is then
               // 0.4887, and × 2.01 = 0.982, shown as "0.98". An entry of 10 is treated as 15.
               // Alpha is a float, so 2 / Alpha is floating-point division rather than integer
               // division.
               kzz = Convert.ToSingle(2.01 * Math.Pow((Convert.ToSingle(qiqz < 15 ? 15 : qiqz) / WAnalysis.GlobalData._GlobalReportAP.Zg), 2 / WAnalysis.GlobalData._GlobalReportAP.Alpha)).ToString("N2");
            }

            retVal = kzz;
            return retVal;
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// First checks the reduction-factor group with GetRadioButtonGroupSelectedIndex against 1.
      /// Only then does it query the enclosure group with the With1 variant. Keep each helper
      /// paired with its group, since the comparison value and the array layout depend on which
      /// helper supplies the index.
      /// </summary>
      public string GetHiddenReductionFactorLabel()
      {
         int index;
         string[] choices;
         string retVal;

         try
         {
            index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
            if (index == 1)
            {
               index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
               // Only the middle of the three entries carries text. Choose therefore yields the
               // label for one enclosure classification and an empty string for the other two.
               choices = new string[3];
               choices[0] = string.Empty;
               choices[1] = @"Reduction Factor, Ri";
               choices[2] = string.Empty;
               retVal = GlobalReport.Instance.Choose(index, choices);
            }
            else
            {
               retVal = string.Empty;
            }

            return retVal;
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Same two-step test as the reduction-factor label. It supplies the heading for the Aog
      /// value that GetHiddenAogValue produces under identical conditions.
      /// </summary>
      public string GetHiddenAogLabel()
      {
         int index;
         string[] choices;
         string retVal;

         try
         {
            index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
            if (index == 1)
            {
               index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
               choices = new string[3];
               choices[0] = string.Empty;
               choices[1] = @"Aog (sq. ft.)";
               choices[2] = string.Empty;
               retVal = GlobalReport.Instance.Choose(index, choices);
            }
            else
            {
               retVal = string.Empty;
            }

            return retVal;
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Produces the Aog figure under the same conditions as its label. The value is formatted as
      /// N2, so 1234.5 becomes "1,234.50" under en-US formatting.
      /// </summary>
      public string GetHiddenAogValue()
      {
         int index;
         float aog;
         string[] choices;
         string retVal;

         try
         {
            index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
            if (index == 1)
            {
               index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
               // The text box is parsed before Choose runs. A blank or non-numeric Aog therefore
               // throws FormatException even when the enclosure selection would have picked an
               // empty entry, as long as the reduction-factor option is at index 1.
               aog = Convert.ToSingle(GlobalData.AP_IPC_txtAog.Text);
               choices = new string[3];
               choices[0] = string.Empty;
               choices[1] = aog.ToString("N2");
               choices[2] = string.Empty;
               retVal = GlobalReport.Instance.Choose(index, choices);
            }
            else
            {
               retVal = string.Empty;
            }

            return retVal;
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Supplies the Vi heading under the same conditions as the reduction-factor label, pairing
      /// with GetHiddenViValue.
      /// </summary>
      public string GetHiddenViLabel()
      {
         int index;
         string[] choices;
         string retVal;

         try
         {
            index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
            if (index == 1)
            {
               index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
               choices = new string[3];
               choices[0] = string.Empty;
               choices[1] = @"Vi (cu. ft.)";
               choices[2] = string.Empty;
               retVal = GlobalReport.Instance.Choose(index, choices);
            }
            else
            {
               retVal = string.Empty;
            }

            return retVal;
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Mirrors GetHiddenAogValue for the Vi text box, with the same N2 formatting. Its parse also
      /// happens ahead of the enclosure choice, so an unparseable Vi throws whenever the
      /// reduction-factor option is at index 1.
      /// </summary>
      public string GetHiddenViValue()
      {
         int index;
         float vi;
         string[] choices;
         string retVal;

         try
         {
            index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
            if (index == 1)
            {
               index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
               vi = Convert.ToSingle(GlobalData.AP_IPC_txtVi.Text);
               choices = new string[3];
               choices[0] = string.Empty;
               choices[1] = vi.ToString("N2");
               choices[2] = string.Empty;
               retVal = GlobalReport.Instance.Choose(index, choices);
            }
            else
            {
               retVal = string.Empty;
            }

            return retVal;
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Returns the "=" sign that sits between the hidden labels and values. It uses the same
      /// conditions so that the sign disappears along with them.
      /// </summary>
      public string GetHiddenEqualTo()
      {
         int index;
         string[] choices;
         string retVal;

         try
         {
            index = GlobalData.GetRadioButtonGroupSelectedIndex(GlobalData.AP_IPC_optReductionFactor);
            if (index == 1)
            {
               index = GlobalData.GetRadioButtonGroupSelectedIndexWith1(GlobalData.AP_IPC_optEnclosureClassification);
               choices = new string[3];
               choices[0] = string.Empty;
               choices[1] = @"=";
               choices[2] = string.Empty;
               retVal = GlobalReport.Instance.Choose(index, choices);
            }
            else
            {
               retVal = string.Empty;
            }

            return retVal;
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }
   }

   /// <summary>
   /// Row for the page-2 internal pressure coefficient table. It holds a heading plus two pairs of
   /// GCpi plus/minus strings and an Ri string. The values arrive already formatted, and the type
   /// never converts or validates them, so nulls pass straight through to the report.
   /// </summary>
   internal class Fig67C_G_Page2_InternalPressureCoefficient_Fields
   {
      private string _heading;
      private string _gcpiPlus;
      private string _gcpiMinus;
      private string _ri;
      private string _gcpiPlus1;
      private string _gcpiMinus1;

      public Fig67C_G_Page2_InternalPressureCoefficient_Fields(string heading, string gcpiPlus, string gcpiMinus, string ri, string gcpiPlus1, string gcpiMinus1)
      {
         _heading = heading;
         _gcpiPlus = gcpiPlus;
         _gcpiMinus = gcpiMinus;
         _ri = ri;
         _gcpiPlus1 = gcpiPlus1;
         _gcpiMinus1 = gcpiMinus1;
      }

      public string Heading
      {
         get { return _heading; }
      }

      public string GcpiPlus
      {
         get { return _gcpiPlus; }
      }

      public string GcpiMinus
      {
         get { return _gcpiMinus; }
      }

      public string Ri
      {
         get { return _ri; }
      }

      public string GcpiPlus1
      {
         get { return _gcpiPlus1; }
      }

      public string GcpiMinus1
      {
         get { return _gcpiMinus1; }
      }
   }

   /// <summary>
   /// Row for the page-4 external pressure coefficient table. It carries one wind angle with its
   /// Cp, GCpi, q, qi, G and resulting plus/minus pressures. Every value is a preformatted string,
   /// so number formatting is the caller's job.
   /// </summary>
   internal class Fig67C_G_Page4_ExternalPressureCoefficient_Fields
   {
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

      public Fig67C_G_Page4_ExternalPressureCoefficient_Fields(string angle, string cp, string gCpiPlus, string gCpiMinus, string q, string qiPlus, string qiMinus, string g, string pPlus, string pMinus)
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

      public string Angle
      {
         get { return _angle; }
      }

      public string Cp
      {
         get { return _cp; }
      }

      public string GCpiPlus
      {
         get { return _gCpiPlus; }
      }

      public string GCpiMinus
      {
         get { return _gCpiMinus; }
      }

      public string Q
      {
         get { return _q; }
      }

      public string QiPlus
      {
         get { return _qiPlus; }
      }

      public string QiMinus
      {
         get { return _qiMinus; }
      }

      public string G
      {
         get { return _g; }
      }

      public string PPlus
      {
         get { return _pPlus; }
      }

      public string PMinus
      {
         get { return _pMinus; }
      }
   }

   /// <summary>
   /// Row for the page-5 wall coefficient table. It pairs a surface name and L/B ratio with its Cp,
   /// and with the text of what that coefficient is used with.
   /// </summary>
   internal class Fig67C_G_Page5_WallPressureCoefficient_Fields
   {
      private string _surface;
      private string _lb;
      private string _cp;
      private string _useWith;

      public Fig67C_G_Page5_WallPressureCoefficient_Fields(string surface, string lb, string cp, string useWith)
      {
         _surface = surface;
         _lb = lb;
         _cp = cp;
         _useWith = useWith;
      }

      public string Surface
      {
         get { return _surface; }
      }

      public string Lb
      {
         get { return _lb; }
      }

      public string Cp
      {
         get { return _cp; }
      }

      public string UseWith
      {
         get { return _useWith; }
      }
   }

   /// <summary>
   /// Row for the page-5 wall pressure table. It holds a header and the inputs q, qi plus/minus, G,
   /// Cp and GCpi plus/minus alongside the plus/minus pressures derived from them. The strings are
   /// stored as given, so the inputs and results must be kept consistent by the code that builds
   /// the row.
   /// </summary>
   internal class Fig67C_G_Page5_WallPressure_Fields
   {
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

      public Fig67C_G_Page5_WallPressure_Fields(string header, string q, string qiPlus, string qiMinus, string g, string cp, string gcpiPlus, string gcpiMinus, string pPlus, string pMinus)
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

      public string Header
      {
         get { return _header; }
      }

      public string Q
      {
         get { return _q; }
      }

      public string QiPlus
      {
         get { return _qiPlus; }
      }

      public string QiMinus
      {
         get { return _qiMinus; }
      }

      public string G
      {
         get { return _g; }
      }

      public string Cp
      {
         get { return _cp; }
      }

      public string GcpiPlus
      {
         get { return _gcpiPlus; }
      }

      public string GcpiMinus
      {
         get { return _gcpiMinus; }
      }

      public string PPlus
      {
         get { return _pPlus; }
      }

      public string PMinus
      {
         get { return _pMinus; }
      }
   }

   /// <summary>
   /// Row for the page-5 windward wall design table, one per height. It adds Kz, Kzt and Kd to the
   /// pressure columns, so each row shows the factors that vary with height next to the pressures.
   /// </summary>
   internal class Fig67C_G_Page5_DesignWinwardWall_Fields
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

      public Fig67C_G_Page5_DesignWinwardWall_Fields(string height, string kz, string kzt, string kd, string q, string qiPlus, string qiMinus, string cp, string gCpiPlus, string gCpiMinus, string pPlus, string pMinus)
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
         get { return _height; }
      }

      public string Kz
      {
         get { return _kz; }
      }

      public string Kzt
      {
         get { return _kzt; }
      }

      public string Kd
      {
         get { return _kd; }
      }

      public string Q
      {
         get { return _q; }
      }

      public string QiPlus
      {
         get { return _qiPlus; }
      }

      public string QiMinus
      {
         get { return _qiMinus; }
      }

      public string Cp
      {
         get { return _cp; }
      }

      public string GCpiPlus
      {
         get { return _gCpiPlus; }
      }

      public string GCpiMinus
      {
         get { return _gCpiMinus; }
      }

      public string PPlus
      {
         get { return _pPlus; }
      }

      public string PMinus
      {
         get { return _pMinus; }
      }
   }

   /// <summary>
   /// Row for the page-6 design wind force table. It lists height, tributary area, pressure, force
   /// and the running shear and moment strings supplied by the caller.
   /// </summary>
   internal class Fig67C_G_Page6_DesignWindForces_Fields
   {
      private string _height;
      private string _area;
      private string _p;
      private string _force;
      private string _shear;
      private string _moment;

      public Fig67C_G_Page6_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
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
         get { return _height; }
      }

      public string Area
      {
         get { return _area; }
      }

      public string P
      {
         get { return _p; }
      }

      public string Force
      {
         get { return _force; }
      }

      public string Shear
      {
         get { return _shear; }
      }

      public string Moment
      {
         get { return _moment; }
      }
   }

   /// <summary>
   /// Has the same columns as the page-6 row but is a separate type, so the page-7 table can be
   /// bound and changed independently of page 6.
   /// </summary>
   internal class Fig67C_G_Page7_DesignWindForces_Fields
   {
      private string _height;
      private string _area;
      private string _p;
      private string _force;
      private string _shear;
      private string _moment;

      public Fig67C_G_Page7_DesignWindForces_Fields(string height, string area, string p, string force, string shear, string moment)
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
         get { return _height; }
      }

      public string Area
      {
         get { return _area; }
      }

      public string P
      {
         get { return _p; }
      }

      public string Force
      {
         get { return _force; }
      }

      public string Shear
      {
         get { return _shear; }
      }

      public string Moment
      {
         get { return _moment; }
      }
   }
}
