/*
 * Keeps the wind-analysis screen's shared state in static fields (detached WPF controls,
 * radio-button arrays with null slots, dialog windows, grid text and image counters), together
 * with the methods that act on that state. Selections read by GetRadioButtonGroupSelectedIndex are
 * combined into procedure, system, structure, list-position and gust keys. Those keys decide which
 * coefficient list is bound, which controls are enabled, which dialog is returned, and which enum
 * member name goes into _GlobalReport.ReportName or ImageName. SetImageName reloads the lists
 * before choosing images, and GetEnumName clamps imgCounter and sets enumLength, which governs the
 * image buttons. The validators parse text boxes and throw the custom exception types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using Microsoft.Reporting.WinForms;
using System.Data;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Media;
using System.Collections;
using System.Text.RegularExpressions;
using WindAnalysis.Report;
using WindAnalysis.Report.AnalyticalProcedure;
using WindAnalysis.Report.SimplifiedProcedure;
using WindAnalysis.Report.Helper;
using WindAnalysis.ExceptionHandler;
using System.Windows.Input;
using WindAnalysis.Properties;
namespace WindAnalysis.WAnalysis
{
    /// <summary>
    /// Every member is static, so there is one shared copy per process. Each control field starts
    /// as a new control with no parent, and each radio-button array starts with null slots. The
    /// methods work on whatever instances the fields hold when they are called, so reassigning a
    /// field changes what every later call reads and writes.
    /// </summary>
    internal static class GlobalData
    {

        #region Constant Values

        public const string CDefaultFileName = "WAdefault";

        public const string CDefaultFileExtension = ".wnd";
        /// <summary>
        /// Holds pi to 15 significant digits. Math.PI carries a few more, so results that use this
        /// constant can differ from Math.PI results in the last digits.
        /// </summary>
        public const double pi = 3.14159265358979;

        public const string formTagValue = "SetDefaultData";

        #endregion Constant Values

        #region Boolean values

        public static bool IsFileEdited = false;
        /// <summary>
        /// While this is false, ValidateHeight and ValidateHeightOnSysStructOption skip their
        /// warnings. Height checks made before it is set to true therefore only adjust options and
        /// raise nothing.
        /// </summary>
        public static bool bIsControlLoaded = false;

        #endregion Boolean values

        #region Global Variables

        /// <summary>
        /// ValidateChecks compares the parsed height text against this value. It starts at 0, so
        /// any first nonzero height counts as a change. Nothing in this class assigns it
        /// afterwards.
        /// </summary>
        public static float prevHeight = 0;

        /// <summary>
        /// Several methods below dereference _WAnalysisUserControl, _GlobalReport and
        /// _GlobalReportAP directly. These fields must be assigned before those methods run, or a
        /// NullReferenceException follows.
        /// </summary>
        public static ExceptionHandler.ExceptionHandler _ExceptionHandler;
        public static WindAnalysisUserControl _WAnalysisUserControl;
        public static GlobalEvents _GlobalEvents;
        public static WAnalysisDocument _WAnalysisDocument;
        public static Unitinfo _Unit;
        public static GlobalReport _GlobalReport;
        public static GlobalReportAP _GlobalReportAP;
        public static GlobalReportSP _GlobalReportSP;

        public static string msg = "";

        /// <summary>
        /// SetImageName lowercases this name and searches it for tab-name fragments to pick
        /// topography, wind-data or internal-pressure image sets. The fragment search comes before
        /// the procedure selections are consulted. An empty name matches none of the fragments.
        /// </summary>
        public static string selectedTabName = string.Empty;
        /// <summary>
        /// Holds the number of images in the current image set. SetImageName resets it to 1, and
        /// GetEnumName overwrites it with the chosen enum's value count. The final value decides
        /// whether the previous/next buttons are shown.
        /// </summary>
        public static int enumLength = 1;
        /// <summary>
        /// Zero-based position within the current image set. GetEnumName clamps it into
        /// 0..enumLength-1 before using it, so a counter left over from a longer set is pulled back
        /// to that set's last image.
        /// </summary>
        public static int imgCounter = 0;

        //Initialize the intance of Window object
        public static System.Windows.Window WA_frmFig66 = new System.Windows.Window();
        /// <summary>
        /// These figure dialogs are handed out by GetForcePressureCoefficientsForm. That method
        /// returns the same instance every time, so anything set on a dialog persists between
        /// openings.
        /// </summary>
        public static System.Windows.Window WA_frmFig67 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig68 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig68Comp = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig610 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig611 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig613 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig614 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig615 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig616 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig617 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig618 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig619 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig619A = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig620 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig621 = new System.Windows.Window();
        public static System.Windows.Window WA_frmFig622 = new System.Windows.Window();
        public static System.Windows.Window WA_frmGeometry = new System.Windows.Window();
        public static System.Windows.Window WA_frmTableSpecial = new System.Windows.Window();
        public static System.Windows.Window WA_frmWindArea = new System.Windows.Window();
        public static System.Windows.Window WA_frmUnit = new System.Windows.Window();
        public static System.Windows.Window WA_frmHeading = new System.Windows.Window();

        #endregion Global Variables

        #region Controls on Procedure TabItem

        //Procedure Type Controls
        public static string procedureType = string.Empty;
        /// <summary>
        /// SetReportName, SetImageName and ValidateFields treat index 0 as the analytical (AP_)
        /// path and index 1 as the simplified (SP_) path. Until the array's slots are filled, the
        /// lookup helpers fall into their catch blocks and report index 0.
        /// </summary>
        public static RadioButton[] WA_optProcType = new RadioButton[2];

        //WA_Doc Controls
        public static CheckBox WA_chkUseMinPressure = new CheckBox();

        #endregion Controls on Procedure TabItem

        #region Controls on Analytical Procedure TabItem - Design Equation

        //Design Equation Controls
        public static RadioButton[] AP_DE_optSysTyp = new RadioButton[3];
        /// <summary>
        /// The indices of the system-type and structure-type groups form the "sys:struct" keys that
        /// the list-loading, report, image and height-check methods switch on.
        /// Update_AP_DesignEquation relabels the three structure buttons for each system type and
        /// hides the third button when the system index is 2.
        /// </summary>
        public static RadioButton[] AP_DE_optStrTyp = new RadioButton[3];
        public static RadioButton AP_DE_optMainWindForce = new RadioButton();
        public static RadioButton AP_DE_optBuildingCodeComb = new RadioButton();
        /// <summary>
        /// Update_AP_DesignEquation writes the equation and figure texts shown by these two labels,
        /// based on the system and structure selections.
        /// </summary>
        public static Label AP_DE_lblEquation = new Label();
        public static Label AP_DE_lblFigure = new Label();

        /// <summary>
        /// Index 0 selects the SimplifiedMWFS report and the F62 image set and hides the
        /// define-area group. Index 1 selects SimplifiedCAC and the F63 image set and shows that
        /// group.
        /// </summary>
        public static RadioButton[] SP_DE_optMainWindAndComponent = new RadioButton[2];
        #endregion Controls on Analytical Procedure TabItem - Design Equation

        #region Controls on Analytical Procedure TabItem - Wind Data

        /// <summary>
        /// On the analytical path, ValidateFields requires the wind speed to be between 0 and 500
        /// and the elevation between 0 and 10000. Both boxes must also be non-empty and numeric.
        /// </summary>
        public static TextBox AP_WD_txtWndSpeed = new TextBox();
        public static RadioButton[] AP_WD_optImpFactor = new RadioButton[4];
        public static CheckBox AP_WD_chkHurrcaneProneRegion = new CheckBox();
        public static TextBox AP_WD_txtElevation = new TextBox();
        public static RadioButton[] AP_WD_optExposureCategory = new RadioButton[3];
        public static CheckBox AP_WD_chkIncWndDicFactor = new CheckBox();

        public static Label AP_WD_lblConstant = new Label();
        public static Label AP_WD_lblAirdensity = new Label();

        /// <summary>
        /// On the simplified path, ValidateFields requires the wind speed to lie between 85 and 170
        /// inclusive.
        /// </summary>
        public static TextBox SP_WD_txtWndSpeed = new TextBox();
        public static RadioButton[] SP_WD_optExposureCategory = new RadioButton[3];
        public static RadioButton[] SP_WD_optImpFactor = new RadioButton[4];
        public static CheckBox SP_WD_chkHurrcaneProneRegion = new CheckBox();

        #endregion Controls on Analytical Procedure TabItem - Wind Data

        #region Controls on Analytical Procedure TabItem - Building Structure

        //Building Structure Controls
        public static TextBox AP_BS_txtHeight = new TextBox();
        /// <summary>
        /// Update_AP_GustFactorOptions and Update_AP_BuildingStructureOptions toggle which of these
        /// boxes are enabled. ValidateFields still checks all of them on the analytical path,
        /// whether enabled or not: height 1 to 2000, width and depth at least 1, frequency 0 to
        /// 100, damping 0 to 50.
        /// </summary>
        public static TextBox AP_BS_txtWidth = new TextBox();
        public static TextBox AP_BS_txtDepth = new TextBox();
        public static TextBox AP_BS_txtNaturalFrequency = new TextBox();
        public static TextBox AP_BS_txtDampingRatio = new TextBox();

        /// <summary>
        /// On the simplified path this value must be between 1 and 60.
        /// </summary>
        public static TextBox SP_BS_txtMeanRoofHeight = new TextBox();

        #endregion Controls on Analytical Procedure TabItem - Building Structure

        #region Controls on Analytical Procedure TabItem - Gust effect Factor

        /// <summary>
        /// The gust category index feeds SetReportName's suffix choice,
        /// Update_AP_BuildingStructureOptions and Update_AP_GustFactorOptions, which enables or
        /// disables subsets of the four buttons.
        /// </summary>
        public static RadioButton[] AP_GF_optGustEffectFactorCategory = new RadioButton[4];
        #endregion Controls on Analytical Procedure TabItem - Gust effect Factor

        #region Controls on Analytical Procedure TabItem - Topography

        //Topography Controls
        public static RadioButton[] AP_TG_optHillEscarpmentType = new RadioButton[5];
        /// <summary>
        /// Options 0 to 3 of the hill/escarpment group enable these three boxes and the view
        /// button, and option 4 disables them. ValidateFields still requires each value to be at
        /// least 1 on the analytical path.
        /// </summary>
        public static TextBox AP_TG_txtHeightofHillorEscarpmentH = new TextBox();
        public static TextBox AP_TG_txtDistanceUpwindofCrestLh = new TextBox();
        public static TextBox AP_TG_txtDistanceUpwindorDownwindCrestX = new TextBox();

        /// <summary>
        /// The simplified copy of the topography inputs, toggled by Update_SP_Topography with the
        /// same rule of options 0 to 3 enabled and option 4 disabled.
        /// </summary>
        public static RadioButton[] SP_TG_optHillEscarpmentType = new RadioButton[5];
        public static TextBox SP_TG_txtHeightofHillorEscarpmentH = new TextBox();
        public static TextBox SP_TG_txtDistanceUpwindofCrestLh = new TextBox();
        public static TextBox SP_TG_txtDistanceUpwindorDownwindCrestX = new TextBox();

        #endregion Controls on Analytical Procedure TabItem - Topography

        #region Controls on Analytical Procedure TabItem - Force Pressure Coefficients

        //Force Pressure Coefficients Controls

        private static class ForcePressCoeListData
        {

            /// <summary>
            /// The list-loading methods bind these lists as ItemsSource. An entry's position is the
            /// value held in iAP_FPC_SelectedIndex, which SetReportName, SetImageName and
            /// GetForcePressureCoefficientsForm translate into figures and dialogs.
            /// </summary>
            public static List<string> ForceCoefficientsList_11 = new List<string>()
            { 
                "Low Rise-Buildings - Gable Roof, Figure 6-10"
            };
            /// <summary>
            /// Lists 12 and 13 hold the same three entries, and lists 31 and 32 hold the same
            /// seven, but each list is a separate instance.
            /// </summary>
            public static List<string> ForceCoefficientsList_12 = new List<string>()
            { 
                "Buildings of all Heights, Figure 6-6",
                "Domed Roofs, Figure 6-7",
                "Arched Roofs, Figure 6-8"
            };
            public static List<string> ForceCoefficientsList_13 = new List<string>()
            { 
                "Buildings of all Heights, Figure 6-6",
                "Domed Roofs, Figure 6-7",
                "Arched Roofs, Figure 6-8"
            };
            /// <summary>
            /// The four positions 0 to 3 line up with the four cases of the low-rise branch in
            /// SetReportName and the four dialogs of the "2:1" key in
            /// GetForcePressureCoefficientsForm.
            /// </summary>
            public static List<string> ForceCoefficientsList_21 = new List<string>()
            { 
                "Buildings Components, Gabled, Hipped,Stepped Roofs..., Figure 6-11B, 6-12",
                "Buildings Components, Multispan Gabled Roofs..., Figure 6-13",
                "Buildings Components, Monoslope Roofs..., Figure 6-14",
                "Buildings Components, Sawtooth Roofs-Two or More Spans..., Figure 6-15",
                
            };
            public static List<string> ForceCoefficientsList_22 = new List<string>()
            { 
              "Buildings Components, Mean Roof Height > 60.0 ft.,Figure 6-17"
            };
            public static List<string> ForceCoefficientsList_23 = new List<string>()
            { 
                "Buildings Components, Arched Roofs, Figure 6-8",
                "Buildings Components, Domed Roofs, Figure 6-16"
            };
            /// <summary>
            /// Positions 0 to 6 are the seven cases of SetReportName's other-structures branch,
            /// where position 6 is the special table.
            /// </summary>
            public static List<string> ForceCoefficientsList_31 = new List<string>()
            { 
                "Free Roofs over Open Buildings (MWFRS), Figure 6-18A thru D",
		        "Free Roofs over Open Buildings (Comp. and Cladd.), Figure 6-19A thru C",
		        "Solid Freestanding Walls and Signs, Figure 6-20",
		        "Chimneys, Tanks, Rooftop Equipment and Similar Structures, Figure 6-21",
		        "Open Signs and Lattice Frameworks, Figure 6-22",
		        "Trussed Towers, Figure 6-23",
		        "Special Case"
            };
            public static List<string> ForceCoefficientsList_32 = new List<string>()
            { 
                "Free Roofs over Open Buildings (MWFRS), Figure 6-18A thru D",
		        "Free Roofs over Open Buildings (Comp. and Cladd.), Figure 6-19A thru C",
		        "Solid Freestanding Walls and Signs, Figure 6-20",
		        "Chimneys, Tanks, Rooftop Equipment and Similar Structures, Figure 6-21",
		        "Open Signs and Lattice Frameworks, Figure 6-22",
		        "Trussed Towers, Figure 6-23",
		        "Special Case"
            };
        }

        public static TextBox[] AP_FPC_txtForcePressure = new TextBox[2];

        /// <summary>
        /// Slot 0 is enabled for the other-structures system and slot 1 for the building systems.
        /// After each successful load, exactly one of the two slots is enabled.
        /// </summary>
        public static ListBox[] AP_FPC_lstCoe = new ListBox[2];

        /// <summary>
        /// Shared position in whichever coefficient list is active.
        /// AP_ForcePressureCoefficientSelectionChanged resets it to 0 when it is -1 or past the end
        /// of the pressure list.
        /// </summary>
        public static int iAP_FPC_SelectedIndex = 0;
        public static Window AP_FPC_Window = new Window();

        /// <summary>
        /// On the simplified path this roof angle must be between 0 and 45.
        /// </summary>
        public static TextBox SP_FPC_txtRoofAngle = new TextBox();
        public static Slider SP_FPC_slRoofAngle = new Slider();

        #endregion Controls on Analytical Procedure TabItem - Force Pressure Coefficients

        #region Controls on Analytical Procedure TabItem - Internal Pressure Coefficients

        //Internal Pressure Coefficients Controls

        public static RadioButton[] AP_IPC_optEnclosureClassification = new RadioButton[3];

        /// <summary>
        /// In Update_AP_InternalPressureCoefficients, the reduction-factor choice only matters for
        /// enclosure index 1 (partially enclosed). Index 0 of the reduction group disables the Aog
        /// and Vi boxes and index 1 enables them.
        /// </summary>
        public static RadioButton[] AP_IPC_optReductionFactor = new RadioButton[2];

        /// <summary>
        /// ValidateFields requires Aog and Vi to be at least 0. Neither has an empty check, so
        /// empty text fails to parse and is reported with the empty-field message.
        /// </summary>
        public static TextBox AP_IPC_txtAog = new TextBox();

        public static TextBox AP_IPC_txtVi = new TextBox();
        #endregion Controls on Analytical Procedure TabItem - Internal Pressure Coefficients

        #region Controls on Analytical Procedure TabItem - Force Pressure Dialog Box - F6-10

        public static TextBox F610_txtRoofAngle = new TextBox();
        public static Slider F610_sldRoofAngle = new Slider();
        public static CheckBox F610_chkIncludeCombinedNetPressure = new CheckBox();
        public static TextBox F610_txtParapetElevation = new TextBox();
        public static TextBox Fig28_4_1_txtParapetElevation = new TextBox();

        //F-611 Controls

        public static TextBox F611_txtRoofAngle = new TextBox();
        public static Slider F611_sldRoofAngle = new Slider();
        public static TextBox F611_txt1 = new TextBox();
        public static TextBox F611_txt2 = new TextBox();
        public static TextBox F611_txt3 = new TextBox();
        public static TextBox F611_txt2inch = new TextBox();
        public static TextBox F611_txt3inch = new TextBox();
        public static TextBox F611_txt4 = new TextBox();
        public static TextBox F611_txt5 = new TextBox();
        public static RadioButton[] F611_optRoofType = new RadioButton[4];
        public static CheckBox F611_chkIncludeDesign = new CheckBox();
        public static TextBox F611_txtParapetElevation = new TextBox();
        public static RadioButton[] F611_optParapet = new RadioButton[3];


        //F-613 Controls

        public static TextBox F613_txtRoofAngle = new TextBox();
        public static Slider F613_sldRoofAngle = new Slider();
        public static TextBox F613_txt1 = new TextBox();
        public static TextBox F613_txt2 = new TextBox();
        public static TextBox F613_txt3 = new TextBox();
        public static TextBox F613_txt2inch = new TextBox();
        public static TextBox F613_txt3inch = new TextBox();
        public static TextBox F613_txt4 = new TextBox();
        public static TextBox F613_txt5 = new TextBox();
        public static RadioButton[] F613_optRoofType = new RadioButton[4];
        public static CheckBox F613_chkIncludeDesign = new CheckBox();
        public static TextBox F613_txtParapetElevation = new TextBox();
        public static RadioButton[] F613_optParapet = new RadioButton[3];


        //F-614 Controls

        public static TextBox F614_txtRoofAngle = new TextBox();
        public static Slider F614_sldRoofAngle = new Slider();
        public static TextBox F614_txt1 = new TextBox();
        public static TextBox F614_txt2 = new TextBox();
        public static TextBox F614_txt3 = new TextBox();
        public static TextBox F614_txt2inch = new TextBox();
        public static TextBox F614_txt3inch = new TextBox();
        public static TextBox F614_txt4 = new TextBox();
        public static TextBox F614_txt5 = new TextBox();
        public static RadioButton[] F614_optRoofType = new RadioButton[4];
        public static CheckBox F614_chkIncludeDesign = new CheckBox();
        public static TextBox F614_txtParapetElevation = new TextBox();
        public static RadioButton[] F614_optParapet = new RadioButton[3];


        //F-615 Controls

        public static TextBox F615_txtRoofAngle = new TextBox();
        public static Slider F615_sldRoofAngle = new Slider();
        public static TextBox F615_txt1 = new TextBox();
        public static TextBox F615_txt2 = new TextBox();
        public static TextBox F615_txt3 = new TextBox();
        public static TextBox F615_txt2inch = new TextBox();
        public static TextBox F615_txt3inch = new TextBox();
        public static TextBox F615_txt4 = new TextBox();
        public static TextBox F615_txt5 = new TextBox();
        public static RadioButton[] F615_optRoofType = new RadioButton[4];
        public static CheckBox F615_chkIncludeDesign = new CheckBox();
        public static TextBox F615_txtParapetElevation = new TextBox();
        public static RadioButton[] F615_optParapet = new RadioButton[3];

        //F-616 Controls

        public static TextBox F616_txtF = new TextBox();
        public static TextBox F616_txtHd = new TextBox();
        public static TextBox F616_txtD = new TextBox();
        //F-617 Controls

        public static TextBox F617_txtRoofAngle = new TextBox();
        public static Slider F617_sldRoofAngle = new Slider();
        public static TextBox F617_txt1 = new TextBox();
        public static TextBox F617_txt2 = new TextBox();
        public static TextBox F617_txt3 = new TextBox();
        public static TextBox F617_txt4 = new TextBox();
        public static TextBox F617_txt5 = new TextBox();
        public static RadioButton[] F617_optVelocityPressure = new RadioButton[2];
        public static TextBox F617_txtQiqz = new TextBox();
        public static CheckBox F617_chkIncludeDesignWind = new CheckBox();
        public static TextBox F617_txtParapetHeight = new TextBox();
        public static TextBox F617_txtParapetElevation = new TextBox();
        public static RadioButton[] F617_optInternalPressure = new RadioButton[3];

        //F-618 Controls

        public static TextBox F618_txtRoofAngle = new TextBox();
        public static Slider F618_sldRoofAngle = new Slider();
        /// <summary>
        /// SetReportName and SetImageName map the four roof-type indices 0 to 3 to the Fig. 6-18 A
        /// to D variants. Any other index throws "Invalid roof type".
        /// </summary>
        public static RadioButton[] F618_optRoofType = new RadioButton[4];
        /// <summary>
        /// When checked, this box switches SetReportName's height/width ratio rule to the 0.05 to
        /// 0.25 range. Reading IsChecked.Value throws if the box is in the indeterminate state.
        /// </summary>
        public static CheckBox F618_chkNoteApplies = new CheckBox();

        //Free Roofs Controls

        public static TextBox Free_Roofs_txtRoofAngle = new TextBox();
        public static Slider Free_Roofs_sldRoofAngle = new Slider();
        public static TextBox Free_Roofs_txtH_L = new TextBox();

        //F-619A Controls

        public static TextBox F619A_txtRoofAngle = new TextBox();
        public static Slider F619A_sldRoofAngle = new Slider();
        /// <summary>
        /// CalculateFig619Dimension_a fills this box with the result of Dimension_a formatted to
        /// two decimals.
        /// </summary>
        public static TextBox F619A_txtDimension = new TextBox();
        public static TextBox F619A_txt1 = new TextBox();
        public static TextBox F619A_txt2 = new TextBox();
        public static TextBox F619A_txt3 = new TextBox();
        /// <summary>
        /// Three roof types, which SetReportName and SetImageName map to the Fig. 6-19 A, B and C
        /// variants.
        /// </summary>
        public static RadioButton[] F619A_optRoofType = new RadioButton[3];

        //F-30.8-1, F-30.8-2, F-30.8-3 Controls

        public static TextBox F30_8_1_txtRoofAngle = new TextBox();
        /// <summary>
        /// CalculateFreeRoofCCDimension_a writes one shared value into the three dimension boxes.
        /// </summary>
        public static TextBox F30_8_1_txtDimension = new TextBox();
        public static TextBox F30_8_1_txt1 = new TextBox();
        public static TextBox F30_8_1_txt2 = new TextBox();
        public static TextBox F30_8_1_txt3 = new TextBox();
        public static TextBox F30_8_2_txtRoofAngle = new TextBox();
        public static TextBox F30_8_2_txtDimension = new TextBox();
        public static TextBox F30_8_2_txt1 = new TextBox();
        public static TextBox F30_8_2_txt2 = new TextBox();
        public static TextBox F30_8_2_txt3 = new TextBox();
        public static TextBox F30_8_3_txtRoofAngle = new TextBox();
        public static TextBox F30_8_3_txtDimension = new TextBox();
        public static TextBox F30_8_3_txt1 = new TextBox();
        public static TextBox F30_8_3_txt2 = new TextBox();
        public static TextBox F30_8_3_txt3 = new TextBox();

        //F-66 Controls
        public static TextBox F66_txtLeewardWall = new TextBox();
        public static TextBox F66_txtQiqz = new TextBox();
        /// <summary>
        /// Update_AP_InternalPressureCoefficients forces option 0 of this group, along with the F67
        /// and F68 groups, when the enclosure class is enclosed or open.
        /// </summary>
        public static RadioButton[] F66_optVelocityPressure = new RadioButton[2];
        public static CheckBox F66_chkIncludeCombinedNetPressure = new CheckBox();
        public static TextBox F66_txtParapetElevation = new TextBox();
        public static TextBox F66_txtWindward = new TextBox();
        public static Slider F66_sldSurRoofPreCoe = new Slider();
        public static TextBox F66_txtLeeward = new TextBox();
        public static Slider F66_sldLeeRoofPreCoe = new Slider();
        public static TextBox F66_txtHl = new TextBox();
        public static TextBox F66_txtArea = new TextBox();

        //Sec-27.6 Controls
        public static TextBox Sec27_6_txtRoofAngle = new TextBox();
        public static TextBox Sec27_6_txtParapetHeight = new TextBox();
        public static TextBox Sec27_6_txtRatio = new TextBox();

        //F-620 Controls
        public static TextBox F620_txtHorizontalDimension = new TextBox();
        public static TextBox F620_txtVerticalDimension = new TextBox();
        public static TextBox F620_txtHeightToTop = new TextBox();
        public static TextBox F620_txtRatioOfSolidArea = new TextBox();
        public static TextBox F620_txtHorizontalDimensionReturnCorner = new TextBox();

        //F-29.4-1 Controls
        public static TextBox F29_4_1_txtHorizontalDimension = new TextBox();
        public static TextBox F29_4_1_txtVerticalDimension = new TextBox();
        public static TextBox F29_4_1_txtHeightToTop = new TextBox();
        public static TextBox F29_4_1_txtRatioOfSolidArea = new TextBox();
        public static TextBox F29_4_1_txtHorizontalDimensionReturnCorner = new TextBox();

        //F-621 Controls

        public static TextBox F621_txttxtRatio = new TextBox();
        public static TextBox F621_txtDiameter = new TextBox();
        public static RadioButton[] F621_optMemberType = new RadioButton[2];
        public static RadioButton[] F621_optCrossSection = new RadioButton[7];
        public static CheckBox F621_chkUse65 = new CheckBox();
        public static TextBox F621_txtAfBh = new TextBox();
        /// <summary>
        /// SetFig621GridValue fills these three strings with the grid's columns 0 to 2,
        /// comma-joined in table row order.
        /// </summary>
        public static string F621_sFrcCoeChimGridCol1;
        public static string F621_sFrcCoeChimGridCol2;
        public static string F621_sFrcCoeChimGridCol3;
        public static DataGrid F621_grdFrcCoeChim = new DataGrid();

        //F-29.5-1 Controls

        public static RadioButton[] F29_5_1_optCrossSection = new RadioButton[7];
        public static string F29_5_1_sFrcCoeChimGridCol1;
        public static string F29_5_1_sFrcCoeChimGridCol2;
        public static string F29_5_1_sFrcCoeChimGridCol3;
        public static DataGrid F29_5_1_grdFrcCoeChim = new DataGrid();

        //Sec-29.5.1 Controls
        public static TextBox Sec29_5_1_txtAf_horiz = new TextBox();
        public static TextBox Sec29_5_1_txtAf_vert = new TextBox();

        //F-622 Controls
        public static RadioButton[] F622_optTowerCross = new RadioButton[2];
        public static RadioButton[] F622_optMemberShape = new RadioButton[2];
        public static RadioButton[] F622_optWindDirection = new RadioButton[2];
        public static string F622_sFrcCoePrsTrusTowGridCol1;
        public static string F622_sFrcCoePrsTrusTowGridCol2;
        public static string F622_sFrcCoePrsTrusTowGridCol3;
        public static DataGrid F622_grdFrcCoePrsTrusTow = new DataGrid();
        #endregion Controls on Analytical Procedure TabItem - Force Pressure Dialog Box - F6-10

        #region Controls on Analytical Procedure TabItem - Force Pressure Dialog Box - F6-68

        public static TextBox F67_txtF = new TextBox();

        public static TextBox F67_txtHd = new TextBox();

        public static TextBox F67_txtD = new TextBox();

        public static RadioButton[] F67_optVelocityPressure = new RadioButton[2];

        public static TextBox F67_txtQiqz = new TextBox();

        #endregion Controls on Analytical Procedure TabItem - Force Pressure Dialog Box - F6-68
        #region Controls on Analytical Procedure TabItem - Force Pressure Dialog Box - F6-70

        public static TextBox F68_txtRiseSpanRatio = new TextBox();

        public static RadioButton[] F68_optCondition = new RadioButton[2];

        /// <summary>
        /// Positions in F68_optCondition: 0 roof on elevated structure.
        /// </summary>
        public enum ConditionGroup
        {
            NormalWinwardSurfaceCondition = 0
        }

        public static TextBox F68_txtLeewardWall = new TextBox();

        public static TextBox F68_txtHl = new TextBox();

        public static TextBox F68_txtArea = new TextBox();

        public static RadioButton[] F68_optVelocityPressure = new RadioButton[2];

        public static TextBox F68_txtQiqz = new TextBox();

        public static TextBox F68Comp_txtRiseSpanRatio = new TextBox();


        public static RadioButton[] F68Comp_optCondition = new RadioButton[2];

        public static RadioButton[] F68Comp_optVelocityPressure = new RadioButton[2];

        public static TextBox F68Comp_txtQiqz = new TextBox();

        public static TextBox F68Comp_txtRoofAngle = new TextBox();

        public static Slider F68Comp_sldRoofAngle = new Slider();

        public static TextBox F68Comp_txt1 = new TextBox();

        public static TextBox F68Comp_txt2 = new TextBox();

        public static TextBox F68Comp_txt3 = new TextBox();

        #endregion Controls on Analytical Procedure TabItem - Force Pressure Dialog Box - F6-68

        #region Controls on Analytical Procedure TabItem - Geometry

        //Geometry Controls

        public static RadioButton[] AP_GM_Intervals_optHeights = new RadioButton[6];
        public static RadioButton[] AP_GM_Intervals_optOrders = new RadioButton[2];
        /// <summary>
        /// Positions in AP_GM_Intervals_optOrders: 0 descending, 1 ascending.
        /// </summary>
        public enum OrderGroup
        {
            highToLow = 0,
            lowToHigh = 1
        }
        /// <summary>
        /// SetUserDefineGridValue fills these with comma-joined columns 0 to 2. Only rows that are
        /// not deleted and whose third column parses as a number are included.
        /// </summary>
        public static string AP_GM_Intervals_sUserDefindeGridCol1;
        public static string AP_GM_Intervals_sUserDefindeGridCol2;
        public static string AP_GM_Intervals_sUserDefindeGridCol3; 
        public static DataGrid AP_GM_Intervals_grdUserDefinde = new DataGrid();
        /// <summary>
        /// SetGeometryGridValue fills these with comma-joined columns 0 and 1 of every row that is
        /// not deleted.
        /// </summary>
        public static string AP_GM_Geometry_sGeometryGridCol1;
        public static string AP_GM_Geometry_sGeometryGridCol2;
        public static DataGrid AP_GM_Geometry_grdGeometry = new DataGrid();
        public static TextBox AP_GM_Geometry_txtCalculatedArea = new TextBox();
        public static CheckBox AP_GM_Geometry_chkIgnoreArea = new CheckBox();

        #endregion Controls on Analytical Procedure TabItem - Geometry

        #region Controls on Analytical Procedure TabItem - Special Case

        //Special Case Controls

        public static DataGrid SC_grdSpecialCase = new DataGrid();
        public static string SC_sSpecialCaseCol1;
        public static string SC_sSpecialCaseCol2;
        public static string SC_sSpecialCaseCol3;
        public static string SC_sSpecialCaseCol4;
        public static TextBox SC_txtWindDirFactorKd = new TextBox();
        #endregion Controls on Analytical Procedure TabItem - Special Case

        #region Controls on Analytical Procedure TabItem - Wind Direction Area

        //Wind Direction Area Controls

        public static TextBox WArea_txtZone1 = new TextBox();
        public static TextBox WArea_txtZone2 = new TextBox();
        public static TextBox WArea_txtZone3 = new TextBox();
        public static TextBox WArea_txtZone4 = new TextBox();
        public static TextBox WArea_txtZone5 = new TextBox();

        //Sec-30.7 Controls

        public static RadioButton[] Sec30_7_optRoofType = new RadioButton[4];
        public static TextBox Sec30_7_txtZone1 = new TextBox();
        public static TextBox Sec30_7_txtZone2 = new TextBox();
        public static TextBox Sec30_7_txtZone3 = new TextBox();
        public static TextBox Sec30_7_txtZone4 = new TextBox();
        public static TextBox Sec30_7_txtZone5 = new TextBox();

        #endregion Controls on Analytical Procedure TabItem - Wind Direction Area

        #region Controls on Analytical Procedure TabItem - Unit

        //Unit Controls

        public static RadioButton[] Unit_Pressure = new RadioButton[2];
        public static RadioButton[] Unit_Force = new RadioButton[2];
        public static RadioButton[] Unit_Moment = new RadioButton[2];

        #endregion Controls on Analytical Procedure TabItem - Unit

        #region Controls on Analytical Procedure TabItem - Heading

        //Heading Controls

        public static TextBox Headings_txtCompanyName = new TextBox();
        public static TextBox Headings_txtFileNo = new TextBox();
        public static TextBox Headings_txtProject = new TextBox();
        public static TextBox Headings_txtDate = new TextBox();
        public static TextBox Headings_txtLocation = new TextBox();
        public static TextBox Headings_txtEngineerInitial = new TextBox();
        public static TextBox Headings_txtSubject = new TextBox();
        #endregion Controls on Analytical Procedure TabItem - Heading

        #region ImageElements

        /// <summary>
        /// SetImageName shows or hides the navigation buttons, depending on how many images the
        /// chosen set holds.
        /// </summary>
        public static ReportViewer ImgReportViewer = new ReportViewer();
        public static GroupBox ImgGroupBox = new GroupBox();
        /// <summary>
        /// When the current set has more than one image, SetImageName shows both buttons and
        /// enables Next. It hides both and disables Next for a single image. Prev's IsEnabled is
        /// not set by that method.
        /// </summary>
        public static Button NextImageButton = new Button();
        public static Button PrevImageButton = new Button();
        #endregion ImageElements

        #region Others Procedures

        /// <summary>
        /// Handles menu item visibility on selecting the tab in the menubar
        /// </summary>
        public static void ShowHideMenuItem(TabControl menuTab, bool optAnalytical, bool optSimplified)
        {
            // Convert.ToString turns a null SelectedItem into an empty string, so having no
            // selected tab also returns early.
            if (menuTab == null || String.IsNullOrEmpty(Convert.ToString(menuTab.SelectedItem)))
                return;

            TabControl tabitem = menuTab;
            TabItem tabitem1 = (TabItem)tabitem.SelectedItem;
            // Visibilities are updated only when the selected tab's name starts with "M_"; any
            // other selection leaves them as they are. Substring(0, 2) needs names of at least two
            // characters and throws on shorter ones.
            if (tabitem1.Name.ToString().Substring(0, 2) == "M_")
            {
                foreach (TabItem tabitem2 in tabitem.Items)
                {
                    // Items whose names do not start with "S_" are skipped and keep their current
                    // visibility.
                    if (tabitem2.Name.ToString().Substring(0, 2) == "S_")
                    {
                        // A sub-tab belongs to the selected tab when its name contains "S_"
                        // followed by the selected tab's header. Its suffix then decides: _AP
                        // needs the analytical flag, _SP the simplified flag, and _APSP either
                        // one. "_APSP" ends in "PSP", so it never matches the _SP test. For
                        // example, with header "Wind", analytical on and simplified off:
                        // S_Wind_X_AP and S_Wind_X_APSP are shown, and S_Wind_X_SP is collapsed.
                        if (tabitem2.Name.ToString().IndexOf("S_" + tabitem1.Header.ToString()) != -1 && tabitem2.Name.EndsWith("_AP") == true && optAnalytical != false)
                        {
                            tabitem2.Visibility = Visibility.Visible;
                        }
                        else if (tabitem2.Name.ToString().IndexOf("S_" + tabitem1.Header.ToString()) != -1 && tabitem2.Name.EndsWith("_SP") == true && optSimplified != false)
                        {
                            tabitem2.Visibility = Visibility.Visible;
                        }
                        else if (tabitem2.Name.ToString().IndexOf("S_" + tabitem1.Header.ToString()) != -1 && tabitem2.Name.EndsWith("_APSP") == true && (optSimplified == true || optAnalytical == true))
                        {
                            tabitem2.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            // Every other "S_" item is collapsed, including sub-tabs under other
                            // headers, so selecting a new menu tab hides the sub-tabs of the
                            // previous one.
                            tabitem2.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the force/pressure coefficients list and sets the report name for the given system and structure type
        /// </summary>
        public static void LoadForcePressureCoefficientsListItems1(int sysTypeIndex, int structTypeIndex, int selectedIndex)
        {
            // Keys here run from "1:1" to "3:2", so callers pass system and structure numbers
            // starting at 1. LoadForcePressureCoefficientsListItems builds its keys from 0. A pair
            // matching no case changes nothing. Each case binds a list, enables one list slot,
            // sets the coefficient and gust controls, and stores a report name.
            String condition = sysTypeIndex.ToString() + ":" + structTypeIndex.ToString();

            switch (condition)
            {
                case "1:1":
                    // For the building systems, slot 1 is enabled together with the pressure text
                    // box and button, and slot 0 is disabled.
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_11;
                    // If lstAP_PressureCoefficient is the same list as slot 1, the following
                    // AP_ForcePressureCoefficientSelectionChanged call replaces this selection
                    // with iAP_FPC_SelectedIndex. In that case the stored index, not the
                    // selectedIndex argument, decides the final selection.
                    AP_FPC_lstCoe[1].SelectedIndex = selectedIndex;


                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    // Category 3 is checked and becomes the only enabled gust option, because 3 >
                    // 1 forces the check. The building boxes then drop to height only, as traced
                    // in Update_AP_GustFactorOptions.
                    Update_AP_GustFactorOptions(3, new Nullable<int>[] { 3 }, new Nullable<int>[] { 0, 1, 2 });

                    //Display the Force Report Path - Fig.6-10
                    _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig610_D);
                    break;

                case "1:2":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_12;
                    AP_FPC_lstCoe[1].SelectedIndex = selectedIndex;


                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    // Categories 0 and 1 stay enabled and 2 and 3 are disabled. A current category
                    // of 0 or 1 is kept, while a current category of 2 or 3 is moved to 0.
                    Update_AP_GustFactorOptions(0, new Nullable<int>[] { 0, 1 }, new Nullable<int>[] { 2, 3 });

                    //Display the Force Report Path - Fig.6-10
                    _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig610_D);
                    //Display the Force Report Path - Fig.6-6
                    _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig66A_D);
                    break;

                case "1:3":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_13;
                    AP_FPC_lstCoe[1].SelectedIndex = selectedIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    // Category 2 is forced and left as the only enabled option, which enables all
                    // five building boxes.
                    Update_AP_GustFactorOptions(2, new Nullable<int>[] { 2 }, new Nullable<int>[] { 0, 1, 3 });

                    //Display the Force Report Path - Fig.6-10
                    _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig610_D);
                    break;

                case "2:1":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_21;
                    AP_FPC_lstCoe[1].SelectedIndex = selectedIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    Update_AP_GustFactorOptions(3, new Nullable<int>[] { 3 }, new Nullable<int>[] { 0, 1, 2 });

                    //Display the Force Report Path - Fig.6-10
                    _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig610_D);
                    break;

                case "2:2":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_22;
                    AP_FPC_lstCoe[1].SelectedIndex = selectedIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    Update_AP_GustFactorOptions(3, new Nullable<int>[] { 3 }, new Nullable<int>[] { 0, 1, 2 });

                    //Display the Force Report Path - Fig.6-10
                    _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig610_D);
                    break;

                case "2:3":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_23;
                    AP_FPC_lstCoe[1].SelectedIndex = selectedIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    Update_AP_GustFactorOptions(3, new Nullable<int>[] { 3 }, new Nullable<int>[] { 0, 1, 2 });

                    //Display the Force Report Path - Fig.6-10
                    _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig610_D);
                    break;

                case "3:1":
                    AP_FPC_lstCoe[0].IsEnabled = true;
                    AP_FPC_lstCoe[1].IsEnabled = false;

                    // The third structure button is hidden for the other-structures system, in the
                    // same way that Update_AP_DesignEquation offers only two structure choices
                    // there.
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Hidden;
                    AP_FPC_lstCoe[0].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_31;
                    AP_FPC_lstCoe[0].SelectedIndex = selectedIndex;

                    // The force-side box and button are enabled and the pressure side is disabled.
                    // This branch makes no AP_ForcePressureCoefficientSelectionChanged call, so
                    // iAP_FPC_SelectedIndex is not clamped against the force list here.
                    Update_AP_ForcePressureCoefficientsControls(true, false);
                    Update_AP_GustFactorOptions(0, new Nullable<int>[] { 0, 1 }, new Nullable<int>[] { 2, 3 });

                    //Display the Force Report Path - Fig.6-18
                    _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618A_A);
                    break;

                case "3:2":
                    AP_FPC_lstCoe[0].IsEnabled = true;
                    AP_FPC_lstCoe[1].IsEnabled = false;

                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Hidden;
                    AP_FPC_lstCoe[0].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_32;
                    AP_FPC_lstCoe[0].SelectedIndex = selectedIndex;

                    Update_AP_ForcePressureCoefficientsControls(true, false);
                    Update_AP_GustFactorOptions(2, new Nullable<int>[] { 2 }, new Nullable<int>[] { 0, 1, 3 });

                    //Display the Force Report Path - Fig.6-10
                    _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig610_D);
                    break;
            }
        }
        /// <summary>
        /// Reads the current selections directly and builds keys from 0, giving "0:0" through
        /// "2:1". Each case performs the same steps as the matching case of
        /// LoadForcePressureCoefficientsListItems1 but leaves the report name alone, since
        /// SetReportName sets it. SetImageName calls this method first to refresh the controls.
        /// </summary>
        public static void LoadForcePressureCoefficientsListItems()
        {
            int iSysTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optSysTyp);
            int iStruTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optStrTyp);
            // The stored position is reused after the list changes. For the building keys,
            // AP_ForcePressureCoefficientSelectionChanged resets it to 0 if it falls past the end
            // of the new list. For example, position 5 carried over to key "0:0", whose list has
            // one entry, becomes 0.
            int iFCPIndex = iAP_FPC_SelectedIndex;

            String condition = iSysTyp + ":" + iStruTyp;
            // Only the eight keys below are handled. Any other pair, such as "2:2" when the hidden
            // third structure button is checked, leaves the lists and controls unchanged.
            switch (condition)
            {
                case "0:0":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_11;
                    AP_FPC_lstCoe[1].SelectedIndex = iFCPIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    Update_AP_GustFactorOptions(3, new Nullable<int>[] { 3 }, new Nullable<int>[] { 0, 1, 2 });
                    break;

                case "0:1":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_12;
                    AP_FPC_lstCoe[1].SelectedIndex = iFCPIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    Update_AP_GustFactorOptions(0, new Nullable<int>[] { 0, 1 }, new Nullable<int>[] { 2, 3 });
                    break;

                case "0:2":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_13;
                    AP_FPC_lstCoe[1].SelectedIndex = iFCPIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    Update_AP_GustFactorOptions(2, new Nullable<int>[] { 2 }, new Nullable<int>[] { 0, 1, 3 });
                    break;

                case "1:0":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_21;
                    AP_FPC_lstCoe[1].SelectedIndex = iFCPIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    Update_AP_GustFactorOptions(3, new Nullable<int>[] { 3 }, new Nullable<int>[] { 0, 1, 2 });
                    break;

                case "1:1":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_22;
                    AP_FPC_lstCoe[1].SelectedIndex = iFCPIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    Update_AP_GustFactorOptions(3, new Nullable<int>[] { 3 }, new Nullable<int>[] { 0, 1, 2 });
                    break;

                case "1:2":
                    AP_FPC_lstCoe[0].IsEnabled = false;
                    AP_FPC_lstCoe[1].IsEnabled = true;
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;
                    AP_FPC_lstCoe[1].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_23;
                    AP_FPC_lstCoe[1].SelectedIndex = iFCPIndex;

                    Update_AP_ForcePressureCoefficientsControls(false, true);
                    AP_ForcePressureCoefficientSelectionChanged(_WAnalysisUserControl.lstAP_PressureCoefficient, _WAnalysisUserControl.txtAP_PressureCoefficient);
                    Update_AP_GustFactorOptions(3, new Nullable<int>[] { 3 }, new Nullable<int>[] { 0, 1, 2 });
                    break;

                case "2:0":
                    AP_FPC_lstCoe[0].IsEnabled = true;
                    AP_FPC_lstCoe[1].IsEnabled = false;

                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Hidden;
                    AP_FPC_lstCoe[0].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_31;
                    AP_FPC_lstCoe[0].SelectedIndex = iFCPIndex;

                    Update_AP_ForcePressureCoefficientsControls(true, false);
                    Update_AP_GustFactorOptions(0, new Nullable<int>[] { 0, 1 }, new Nullable<int>[] { 2, 3 });
                    break;

                case "2:1":
                    AP_FPC_lstCoe[0].IsEnabled = true;
                    AP_FPC_lstCoe[1].IsEnabled = false;

                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Hidden;
                    AP_FPC_lstCoe[0].ItemsSource = ForcePressCoeListData.ForceCoefficientsList_32;
                    AP_FPC_lstCoe[0].SelectedIndex = iFCPIndex;

                    Update_AP_ForcePressureCoefficientsControls(true, false);
                    Update_AP_GustFactorOptions(2, new Nullable<int>[] { 2 }, new Nullable<int>[] { 0, 1, 3 });
                    break;
            }
        }

        /// <summary>
        /// Sets the Global Report Name based on the factors and values for Procedure Type
        /// </summary>
        public static void SetReportName()
        {
            // Walks through procedure, system, structure, list position, gust category and roof
            // type in that order, and stores GetReportName's result in _GlobalReport.ReportName. A
            // combination without a matching inner case leaves ReportName unchanged. Only the
            // outermost system default and the simplified default fall back to FigImage. The
            // roof-type defaults and the ratio checks throw instead.
            int procType = GetRadioButtonGroupSelectedIndex(WA_optProcType);
            if (procType == 0)
            {
                int iSysTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optSysTyp);
                int iStruTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optStrTyp);
                int iFCPIndex = iAP_FPC_SelectedIndex;
                // The gust category is read here once. The other-structures branch reads the same
                // group again into iGustFactor, so both variables hold the same value.
                int iGusFactor = GetRadioButtonGroupSelectedIndex(AP_GF_optGustEffectFactorCategory);

                switch (iSysTyp)
                {
                    //Design Equation - Buildings of all Heights   
                    case 0:
                        switch (iStruTyp)
                        {
                            //Design Equation - Rigid Buildings of all Heights   
                            case 0:
                                // Structure index 0 gives Fig610_D whatever the list position or
                                // gust category.
                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig610_D);
                                break;

                            //Design Equation - Flexible Buildings   
                            case 1:
                                switch (iFCPIndex)
                                {
                                    //Figure 6-6 - Walls, Leeward Wall and Parallel Wall
                                    case 0:
                                        // Only gust categories 0 and 1 set a name in this branch.
                                        // Categories 2 and 3 leave the previous ReportName in
                                        // place.
                                        switch (iGusFactor)
                                        {
                                            //Rigid Structures
                                            case 0:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig66A_D);
                                                break;
                                            //Flexible Structures
                                            case 1:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig66C_F);
                                                break;
                                        }
                                        break;

                                    //Figure 6-7 - Walls, Leeward Wall and Parallel Wall
                                    case 1:
                                        switch (iGusFactor)
                                        {
                                            //Rigid Structures
                                            case 0:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig67A_G);
                                                break;
                                            //Flexible Structures
                                            case 1:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig67C_G);
                                                break;
                                        }
                                        break;

                                    //Figure 6-8 - Walls, Leeward Wall and Parallel Wall
                                    case 2:
                                        switch (iGusFactor)
                                        {
                                            //Rigid Structures
                                            case 0:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig68A_D);
                                                break;
                                            //Flexible Structures
                                            case 1:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig68C_F);
                                                break;
                                        }
                                        break;
                                }
                                break;

                            //Design Equation - Arched and Domed Roofs
                            case 2:
                                // For arched and domed roofs only the list position matters.
                                // Positions 0 to 2 give the Fig66B, Fig67B and Fig68B names
                                // whatever the gust category.
                                switch (iFCPIndex)
                                {
                                    //Figure 6-6 - Arched Roofs, Begin Normal to Ridge
                                    case 0:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig66B_D);
                                        break;

                                    //Figure 6-7 - Domed Roofs, Rise/Span - All
                                    case 1:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig67B_G);
                                        break;

                                    //Figure 6-8 - Arched Roofs, Begin Parallel to Ridge
                                    case 2:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig68B_B);
                                        break;
                                }
                                break;
                        }
                        break;

                    //Design Equation for Low-Rise Buildings/Enclosed or Partially Enclosed Buildings   
                    case 1:
                        switch (iStruTyp)
                        {
                            //Design Equation - Low-Rise Buildings  
                            case 0:
                                // The four positions match the four entries of
                                // ForceCoefficientsList_21. A position of 4 or more leaves
                                // ReportName as it was.
                                switch (iFCPIndex)
                                {
                                    //Figure 6-11 Sub Case B: Flat Roof
                                    case 0:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig611_D);
                                        break;

                                    //Figure 6-11 Sub Case C1: Gable and Hip Roofs - 7 deg
                                    case 1:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig613_D);
                                        break;

                                    //Figure 6-11 Sub Case C2: Gable and Hip Roofs - 7<θ<=27 deg
                                    case 2:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig614_D);
                                        break;

                                    //Figure 6-11 Sub Case C3: Gable and Hip Roofs - 7<θ<=27 deg
                                    case 3:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig615_D);
                                        break;

                                }
                                break;

                            //Design Equation - Enclosed or Partially Enclosed Buildings, h > 60ft 
                            case 1:
                                // The h > 60 list has one entry, so the list position is not
                                // consulted here.
                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig617_D);
                                break;

                            //Design Equation - Arched and Domed Roofs
                            case 2:
                                switch (iFCPIndex)
                                {
                                    //Figure 6-68 - Arches, Begin Parallel to Ridge Line
                                    case 0:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig68B_F);
                                        break;

                                    //Figure 6-16 - Domes
                                    case 1:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig616A_G);
                                        break;
                                }
                                break;
                        }
                        break;

                    //Design Equation - See Sec.6.5.13 - Other Structures     
                    case 2:
                        //This case is handled at iFCPIndex
                        Single dHeight = Convert.ToSingle(AP_BS_txtHeight.Text);
                        // Both boxes must hold parseable numbers for every list position in this
                        // branch. The parse runs before the position switch, and Convert.ToSingle
                        // throws FormatException on empty or non-numeric text, even for Figs. 6-20
                        // to 6-23, which do not use the values.
                        Single dWidth=Convert.ToSingle(AP_BS_txtWidth.Text);
                        // IsChecked.Value requires the box to be checked or unchecked. A null
                        // IsChecked throws InvalidOperationException.
                        Boolean Fig718Note5 = F618_chkNoteApplies.IsChecked.Value;
                        int iGustFactor = GetRadioButtonGroupSelectedIndex(AP_GF_optGustEffectFactorCategory);       
                        switch (iFCPIndex)
                        {                            
                            //Figure 6.18
                            case 0:                        
                                // Without the note, h/w must be between 0.25 and 1.0. With the
                                // note checked, that test is skipped and 0.05 to 0.25 applies
                                // instead, but only while the box is enabled. For example, h=10
                                // and w=50 give 0.2, which fails without the note and passes with
                                // it. h=30 and w=50 give 0.6, which passes without the note,
                                // throws when the note is checked and enabled, and passes when the
                                // note is checked but disabled.
                                if (!Fig718Note5)
                                {
                                    if (dHeight / dWidth < 0.25 || dHeight / dWidth > 1.0)
                                    {
                                        throw new ErrorCustomException("Structure height / Structure width must be greater than or equal to 0.25 and less than or equal to 1.0");
                                    }
                                }
                                else if ((dHeight / dWidth < 0.05 || dHeight / dWidth > 0.25) && F618_chkNoteApplies.IsEnabled)
                                {
                                    throw new ErrorCustomException("Structure height \\ Structure width out of range for Note 5 to apply.  Valid range is 0.05 to 0.25");
                                }
                                // The report suffix follows the gust category: _A for 0, _F for 1
                                // and _B for 2. Category 3 has no case, so ReportName keeps its
                                // previous value.
                                switch (iGustFactor)
                                {
                                    //Rigid Structures
                                    case 0:
                                        switch (GetRadioButtonGroupSelectedIndex(F618_optRoofType))
                                        {
                                            //Gable Roofs/Roof Slope<=45
                                            case 0:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618A_A);
                                                break;

                                            //Hip Roofs/Roof Slope<=45
                                            case 1:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618B_A);
                                                break;

                                            //Monoslope Roofs/Roof Slope<=45
                                            case 2:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618C_A);
                                                break;

                                            //Mono-Monitor Roofs/Roof Slope<=45
                                            case 3:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618D_A);
                                                break;

                                            //Show error message for unqualified option
                                            default:
                                                throw new Exception("Invalid roof type");
                                        }                                        
                                        break;
                                    //Flexible Structures
                                    case 1:
                                        switch (GetRadioButtonGroupSelectedIndex(F618_optRoofType))
                                        {
                                            //Gable Roofs/Roof Slope<=45
                                            case 0:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618A_F);
                                                break;
                                            
                                            //Hip Roofs/Roof Slope<=45
                                            case 1:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618B_F);
                                                break;

                                            //Monoslope Roofs/Roof Slope<=45
                                            case 2:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618C_F);
                                                break;

                                            //Mono-Monitor Roofs/Roof Slope<=45
                                            case 3:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618D_F);
                                                break;

                                            //Show error message for unqualified option
                                            default:
                                                throw new Exception("Invalid roof type");
                                        }
                                       
                                        break;

                                    //Structural Elements
                                    case 2:
                                        switch (GetRadioButtonGroupSelectedIndex(F618_optRoofType))
                                        {
                                            //Gable Roofs/Roof Slope<=45
                                            case 0:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618A_B);
                                                break;

                                            //Hip Roofs/Roof Slope<=45
                                            case 1:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618B_B);
                                                break;

                                            //Monoslope Roofs/Roof Slope<=45
                                            case 2:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618C_B);
                                                break;

                                            //Mono-Monitor Roofs/Roof Slope<=45
                                            case 3:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig618D_B);
                                                break;

                                            //Show error message for unqualified option
                                            default:
                                                throw new Exception("Invalid roof type");
                                        }
                                        break;
                                }
                                break;


                            //Figure 6-19A
                            case 1:
                                // For Fig. 6-19A the 0.25 to 1.0 ratio check applies whatever the
                                // state of the note box. For example, h=20 and w=100 give 0.2,
                                // which throws.
                                if(dHeight/dWidth<0.25||dHeight/dWidth>1.00)
                                {
                                    throw new ErrorCustomException("Structure height / Structure width must be greater than or equal to 0.25 and less than or equal to 1.0");
                                }
                                switch (iGustFactor)
                                {
                                    //Rigid Structures
                                    case 0:
                                        switch (GetRadioButtonGroupSelectedIndex(F619A_optRoofType))
                                        {
                                            //Gable Roofs/Roof Slope<=45
                                            case 0:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig619A_A);
                                                break;

                                            //Monoslope Roofs/Roof Slope<=45
                                            case 1:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig619B_A);
                                                break;

                                            //Arched Roofs/Roof Slope<=45
                                            case 2:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig619C_A);
                                                break;

                                            //Show error message for unqualified option
                                            default:
                                                throw new Exception("Invalid roof type");
                                        }
                                        break;

                                    //Flexible Structures 
                                    case 1:
                                        switch (GetRadioButtonGroupSelectedIndex(F619A_optRoofType))
                                        {
                                            //Gable Roofs/Roof Slope<=45
                                            case 0:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig619A_F);
                                                break;

                                            //Monoslope Roofs/Roof Slope<=45
                                            case 1:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig619B_F);
                                                break;

                                            //Arched Roofs/Roof Slope<=45
                                            case 2:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig619C_F);
                                                break;

                                            //Show error message for unqualified option
                                            default:
                                                throw new Exception("Invalid roof type");                                                                                                                                  
                                        }
                                        break;

                                   //Structural Elements 
                                    case 2:
                                        switch (GetRadioButtonGroupSelectedIndex(F619A_optRoofType))
                                        {
                                            //Gable Roofs/Roof Slope<=45
                                            case 0:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig619A_B);
                                                break;

                                            //Monoslope Roofs/Roof Slope<=45
                                            case 1:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig619B_B);
                                                break;

                                            //Arched Roofs/Roof Slope<=45
                                            case 2:
                                                _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig619C_B);
                                                break;

                                            //Show error message for unqualified option
                                            default:
                                                throw new Exception("Invalid roof type"); 
                                        }
                                        break;                  
                                }
                                break;

                            //Figure 6-20
                            case 2:

                                // Figs. 6-20 through 6-23 and the special table depend on the gust
                                // category alone. The roof-type groups are not read for these
                                // positions.
                                switch (iGustFactor)
                                {
                                    //Rigid Structures
                                    case 0:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig620_A);
                                        break;

                                    //Flexible Structures Only
                                    case 1:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig620_F);
                                        break;

                                    //Structural Elements
                                    case 2:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig620_B);
                                        break;
                                }
                                break;

                            //Figure 6-21
                            case 3:
                                switch (iGustFactor)
                                {
                                    //Rigid Structures
                                    case 0:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig621_A);
                                        break;

                                    //Flexible Structures Only
                                    case 1:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig621_F);
                                        break;

                                    //Structural Elements
                                    case 2:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig621_B);
                                        break;
                                }
                                break;

                            //Figure 6-22
                            case 4:
                                switch (iGustFactor)
                                {
                                    //Rigid Structures
                                    case 0:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig622_A);
                                        break;

                                    //Flexible Structures Only
                                    case 1:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig622_F);
                                        break;

                                    //Structural Elements
                                    case 2:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig622_B);
                                        break;
                                }
                                break;

                            //Figure 6-23 Wind load on open signs and lattice framework structures
                            case 5:
                                switch (iGustFactor)
                                {
                                    //Rigid Structures
                                    case 0:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig623_A);
                                        break;

                                    //Flexible Structures Only
                                    case 1:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig623_F);
                                        break;

                                    //Structural Elements
                                    case 2:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.Fig623_B);
                                        break;
                                }
                                break;

                            //Special Case  
                            case 6:
                                switch (iGustFactor)
                                {
                                    //Rigid Structures
                                    case 0:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.TableSpecial_D);
                                        break;

                                    //Flexible Structures Only
                                    case 1:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.TableSpecialD_F);
                                        break;

                                    //Structural Elements
                                    case 2:
                                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.TableSpecialB_D);
                                        break;
                                }
                                break;
                        }
                        break;
                    default:
                        // A system index outside 0 to 2 falls back to the plain image report name.
                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.FigImage);
                        break;
                }
            }
            else if (procType == 1)
            {
                // The simplified path depends on one group: 0 gives SimplifiedMWFS, 1 gives
                // SimplifiedCAC, and anything else gives FigImage.
                int iDe = GetRadioButtonGroupSelectedIndex(SP_DE_optMainWindAndComponent);
                switch (iDe)
                {
                    //Main Wind Force Resisting Systems
                    case 0:
                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.SimplifiedMWFS);
                        break;
                    //Components and Cladding
                    case 1:
                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.SimplifiedCAC);
                        break;
                    default:
                        _GlobalReport.ReportName = GetReportName(EnumReportClasses.FigImage);
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the global image variables
        /// </summary>
        public static void SetImageName()
        {


            // The lists and control states are refreshed first. This can reset
            // iAP_FPC_SelectedIndex to 0 through AP_ForcePressureCoefficientSelectionChanged
            // before the position is read below.
            LoadForcePressureCoefficientsListItems();
            int procType = GetRadioButtonGroupSelectedIndex(WA_optProcType);
            // enumLength is reset here. Branches that use GetImageName pick a single image and
            // never touch enumLength, so they end with 1 and hidden navigation buttons. Only
            // GetEnumName raises the count.
            enumLength = 1;

            // The tab-name checks come first and take precedence over the procedure selections.
            // The match is a lowercase substring search, so any tab name containing the fragment
            // qualifies.
            if (selectedTabName.ToLower().IndexOf("s_geometry_topography_") > -1)
            {
                _GlobalReport.ImageName = GetEnumName(typeof(EnumTPImageClasses));
            }
            else if (selectedTabName.ToLower().IndexOf("s_geometry_winddata_") > -1)
            {
                _GlobalReport.ImageName = GetEnumName(typeof(EnumWDImageClasses));
            }
            else if (selectedTabName.ToLower().IndexOf("s_geometry_intpressurecoefficients_") > -1)
            {
                _GlobalReport.ImageName = GetEnumName(typeof(EnumIPCImageClasses));

            }
            else
            {
                if (procType == 0)
                {
                    int iSysTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optSysTyp);
                    int iStruTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optStrTyp);
                    int iFCPIndex = iAP_FPC_SelectedIndex;
                    int iGusFactor = GetRadioButtonGroupSelectedIndex(AP_GF_optGustEffectFactorCategory);

                    switch (iSysTyp)
                    {
                        case 0:
                            switch (iStruTyp)
                            {
                                case 0:
                                    _GlobalReport.ImageName = GetEnumName(typeof(EnumF610ImageClasses));
                                    break;
                                case 1:
                                    switch (iFCPIndex)
                                    {
                                        case 0:
                                            // Gust categories 0 and 1 select the same image set
                                            // here. Categories 2 and 3 leave ImageName unchanged.
                                            switch (iGusFactor)
                                            {
                                                case 0:
                                                    _GlobalReport.ImageName = GetEnumName(typeof(EnumF66ImageClasses));
                                                    break;
                                                case 1:
                                                    _GlobalReport.ImageName = GetEnumName(typeof(EnumF66ImageClasses));
                                                    break;
                                            }
                                            break;
                                        case 1:
                                            switch (iGusFactor)
                                            {
                                                case 0:
                                                    _GlobalReport.ImageName = GetEnumName(typeof(EnumF67ImageClasses));
                                                    break;
                                                case 1:
                                                    _GlobalReport.ImageName = GetEnumName(typeof(EnumF67ImageClasses));
                                                    break;
                                            }
                                            break;
                                        case 2:
                                            switch (iGusFactor)
                                            {
                                                case 0:
                                                    _GlobalReport.ImageName = GetEnumName(typeof(EnumF68ImageClasses));
                                                    break;
                                                case 1:
                                                    _GlobalReport.ImageName = GetEnumName(typeof(EnumF68ImageClasses));
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case 2:
                                    switch (iFCPIndex)
                                    {
                                        case 0:
                                            _GlobalReport.ImageName = GetEnumName(typeof(EnumF66ImageClasses));
                                            break;
                                        case 1:
                                            _GlobalReport.ImageName = GetEnumName(typeof(EnumF67ImageClasses));
                                            break;
                                        case 2:
                                            _GlobalReport.ImageName = GetEnumName(typeof(EnumF68ImageClasses));
                                            break;
                                    }
                                    break;
                            }
                            break;

                        case 1:
                            switch (iStruTyp)
                            {
                                case 0:
                                    switch (iFCPIndex)
                                    {
                                        case 0:
                                            // The roof angle bands are: 7 or less gives C1, above
                                            // 7 up to 27 gives C2, and above 27 gives C3. The >= 7
                                            // test only matters above 7, because 7 itself is
                                            // caught first. For example, 7 gives C1, 15 gives C2
                                            // and 30 gives C3. Non-numeric text throws
                                            // FormatException.
                                            if (Convert.ToSingle(F611_txtRoofAngle.Text) <= 7)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF611C1ImageClasses));
                                            }
                                            else if (Convert.ToSingle(F611_txtRoofAngle.Text) >= 7 && Convert.ToSingle(F611_txtRoofAngle.Text) <= 27)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF611C2ImageClasses));
                                            }
                                            else if (Convert.ToSingle(F611_txtRoofAngle.Text) > 27)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF611C3ImageClasses));
                                            }
                                            break;
                                        case 1:
                                            _GlobalReport.ImageName = GetEnumName(typeof(EnumF613ImageClasses));
                                            break;

                                        case 2:
                                            // Only angles above 3 and up to 30 select an image: 10
                                            // gives C1 and 10.5 gives C2. An angle of 3 or less,
                                            // or above 30, leaves ImageName unchanged.
                                            if (Convert.ToSingle(F614_txtRoofAngle.Text) > 3 && Convert.ToSingle(F614_txtRoofAngle.Text) <= 10)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF614C1ImageClasses));
                                            }
                                            else if (Convert.ToSingle(F614_txtRoofAngle.Text) > 10 && Convert.ToSingle(F614_txtRoofAngle.Text) <= 30)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF614C2ImageClasses));
                                            }
                                            break;

                                        case 3:
                                            // The middle band is tested first. Above 7 up to 10
                                            // gives C1, 7 or less gives C2, and above 10 gives C3.
                                            // For example, 8 gives C1, 5 gives C2 and 12 gives C3.
                                            if (Convert.ToSingle(F615_txtRoofAngle.Text) > 7 && Convert.ToSingle(F615_txtRoofAngle.Text) <= 10)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF615C1ImageClasses));
                                            }
                                            else if (Convert.ToSingle(F615_txtRoofAngle.Text) <= 7)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF615C2ImageClasses));
                                            }
                                            else if (Convert.ToSingle(F615_txtRoofAngle.Text) > 10)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF615C3ImageClasses));
                                            }
                                            break;

                                    }
                                    break;
                                case 1:
                                    // The bands are: up to 10 gives C1, above 10 to 27 gives C2,
                                    // and above 27 to 45 gives C3. An angle above 45, such as 50,
                                    // leaves ImageName unchanged.
                                    if (Convert.ToSingle(F617_txtRoofAngle.Text) <= 10)
                                    {
                                        _GlobalReport.ImageName = GetEnumName(typeof(EnumF617C1ImageClasses));
                                    }
                                    else if (Convert.ToSingle(F617_txtRoofAngle.Text) > 10 && Convert.ToSingle(F617_txtRoofAngle.Text) <= 27)
                                    {
                                        _GlobalReport.ImageName = GetEnumName(typeof(EnumF617C2ImageClasses));
                                    }
                                    else if (Convert.ToSingle(F617_txtRoofAngle.Text) > 27 && Convert.ToSingle(F617_txtRoofAngle.Text) <= 45)
                                    {
                                        _GlobalReport.ImageName = GetEnumName(typeof(EnumF617C3ImageClasses));
                                    }
                                    break;
                                case 2:
                                    switch (iFCPIndex)
                                    {
                                        case 0:
                                            // Uses the same bands as the Fig. 6-11 case, 7 or
                                            // less, above 7 to 27, and above 27, but reads the
                                            // F68Comp roof angle box.
                                            if (Convert.ToSingle(F68Comp_txtRoofAngle.Text) <= 7)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF68CC1ImageClasses));
                                            }
                                            else if (Convert.ToSingle(F68Comp_txtRoofAngle.Text) > 7 && Convert.ToSingle(F68Comp_txtRoofAngle.Text) <= 27)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF68CC2ImageClasses));
                                            }
                                            else if (Convert.ToSingle(F68Comp_txtRoofAngle.Text) > 27)
                                            {
                                                _GlobalReport.ImageName = GetEnumName(typeof(EnumF68CC3ImageClasses));
                                            }
                                            break;
                                        case 1:
                                            // Domes use a single image through GetImageName, so
                                            // enumLength stays 1 and the navigation buttons are
                                            // hidden.
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_16);
                                            break;
                                    }
                                    break;
                            }
                            break;

                        case 2:
                            // This reads the same group as iGusFactor, so it holds the same value.
                            // Within each roof type, categories 0 to 2 pick the same image. The
                            // category only matters in that category 3 matches no case and leaves
                            // ImageName unchanged.
                            int iGusFactor718 = GetRadioButtonGroupSelectedIndex(AP_GF_optGustEffectFactorCategory);

                            switch (iFCPIndex)
                            {
                                case 0:
                                    // Roof type indices 0 to 3 select images F6_18a to F6_18d. Any
                                    // other index throws.
                                    int iRofType1 = GetRadioButtonGroupSelectedIndex(F618_optRoofType);
                                    switch (iGusFactor718)
                                    {
                                        case 0:
                                            switch (iRofType1)
                                            {
                                                case 0:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18a);
                                                    break;
                                                case 1:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18b);
                                                    break;
                                                case 2:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18c);
                                                    break;
                                                case 3:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18d);
                                                    break;
                                                default:
                                                    throw new Exception("Invalid roof type");

                                            }
                                            break;
                                        case 1:
                                            switch (iRofType1)
                                            {
                                                case 0:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18a);
                                                    break;
                                                case 1:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18b);
                                                    break;
                                                case 2:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18c);
                                                    break;
                                                case 3:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18d);
                                                    break;
                                                default:
                                                    throw new Exception("Invalid roof type");

                                            }
                                            break;
                                        case 2:
                                            switch (iRofType1)
                                            {
                                                case 0:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18a);
                                                    break;
                                                case 1:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18b);
                                                    break;
                                                case 2:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18c);
                                                    break;
                                                case 3:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_18d);
                                                    break;
                                                default:
                                                    throw new Exception("Invalid roof type");

                                            }
                                            break;

                                    }

                                    break;
                                case 1:
                                    // Roof type indices 0 to 2 select images F6_19a to F6_19c. Any
                                    // other index throws.
                                    int iRofType2 = GetRadioButtonGroupSelectedIndex(F619A_optRoofType);
                                    switch (iGusFactor718)
                                    {
                                        case 0:
                                            switch (iRofType2)
                                            {
                                                case 0:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_19a);
                                                    break;
                                                case 1:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_19b);
                                                    break;
                                                case 2:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_19c);
                                                    break;
                                                default:
                                                    throw new Exception("Invalid roof type");

                                            }
                                            break;
                                        case 1:
                                            switch (iRofType2)
                                            {
                                                case 0:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_19a);
                                                    break;
                                                case 1:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_19b);
                                                    break;
                                                case 2:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_19c);
                                                    break;
                                                default:
                                                    throw new Exception("Invalid roof type");

                                            }
                                            break;
                                        case 2:
                                            switch (iRofType2)
                                            {
                                                case 0:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_19a);
                                                    break;
                                                case 1:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_19b);
                                                    break;
                                                case 2:
                                                    _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_19c);
                                                    break;
                                                default:
                                                    throw new Exception("Invalid roof type");

                                            }
                                            break;
                                    }
                                    break;

                                // Figs. 6-20 to 6-23 and the special case have one image per
                                // figure, chosen whatever the category 0 to 2.
                                case 2:
                                    switch (iGusFactor718)
                                    {
                                        case 0:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_20);
                                            break;
                                        case 1:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_20);
                                            break;
                                        case 2:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_20);
                                            break;
                                    }
                                    break;

                                case 3:
                                    switch (iGusFactor718)
                                    {
                                        case 0:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_21);
                                            break;
                                        case 1:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_21);
                                            break;
                                        case 2:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_21);
                                            break;
                                    }
                                    break;

                                case 4:
                                    switch (iGusFactor718)
                                    {
                                        case 0:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_22);
                                            break;
                                        case 1:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_22);
                                            break;
                                        case 2:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_22);
                                            break;
                                    }
                                    break;

                                case 5:
                                    switch (iGusFactor718)
                                    {
                                        case 0:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_23);
                                            break;
                                        case 1:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_23);
                                            break;
                                        case 2:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.F6_23);
                                            break;
                                    }
                                    break;

                                case 6:
                                    switch (iGusFactor718)
                                    {
                                        case 0:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.Special);
                                            break;
                                        case 1:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.Special);
                                            break;
                                        case 2:
                                            _GlobalReport.ImageName = GetImageName(EnumImageClasses.Special);
                                            break;
                                    }
                                    break;
                            }

                            break;
                    }
                }
                else if (procType == 1)
                {
                    // The simplified path uses two multi-image sets. Index 0 uses the F62 enum and
                    // index 1 the F63 enum. Any other index leaves ImageName unchanged.
                    int iDe = GetRadioButtonGroupSelectedIndex(SP_DE_optMainWindAndComponent);
                    switch (iDe)
                    {
                        //F6-2
                        case 0:
                            _GlobalReport.ImageName = GetEnumName(typeof(EnumF62ImageClasses));
                            break;

                        //F6-3
                        case 1:
                            _GlobalReport.ImageName = GetEnumName(typeof(EnumF63ImageClasses));
                            break;
                    }
                }

            }

            // At this point enumLength is 1, unless a GetEnumName call in the branch above set it
            // to that enum's value count.
            if (enumLength == 1)
            {
                PrevImageButton.Visibility = System.Windows.Visibility.Hidden;
                NextImageButton.Visibility = System.Windows.Visibility.Hidden;
                NextImageButton.IsEnabled = false;
            }
            else
            {
                NextImageButton.IsEnabled = true; 
                NextImageButton.Visibility = System.Windows.Visibility.Visible;
                PrevImageButton.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Returns the name of the enum value at imgCounter. As side effects it sets enumLength to
        /// the value count and clamps imgCounter. Values come in Enum.GetValues order, which is
        /// sorted by underlying value. For example, with three values and imgCounter 5, enumLength
        /// becomes 3, imgCounter becomes 2 and the third name is returned. An imgCounter of -1
        /// becomes 0.
        /// </summary>
        private static string GetEnumName(Type enumType)
        {
            enumLength = Enum.GetValues(enumType).Length;
            // An enum with no members gives enumLength 0, which clamps imgCounter to -1, and
            // GetValue(-1) then throws. Every enum passed here therefore needs at least one
            // member.
            if (imgCounter >= enumLength)
            {
                imgCounter = enumLength - 1;
            }
            else if (imgCounter < 0)
            {
                imgCounter = 0;
            }
            // Convert.ToString on a boxed enum value returns its member name, the same text
            // GetImageName produces for a single image.
            return Convert.ToString(Enum.GetValues(enumType).GetValue(imgCounter));
        }


        /// <summary>
        /// Gets the appropriate window object
        /// </summary>
        public static Window GetForcePressureCoefficientsForm(int sysTypeIndex, int structTypeIndex, int selectedIndex)
        {
            // The window starts as null and stays null for keys or positions that match no case,
            // such as "1:1" with position 1, or "2:2" with any position other than 0. Callers
            // receive null rather than an exception in those cases.
            Window window = null;
            try
            {
                // Keys are built from numbers starting at 1, as in
                // LoadForcePressureCoefficientsListItems1. "1:2" and "1:3" share the Figs.
                // 6-6/6-7/6-8 dialogs, and "3:1" and "3:2" share the seven other-structure
                // dialogs.
                String condition = sysTypeIndex.ToString() + ":" + structTypeIndex.ToString();
                switch (condition)
                {
                    case "1:1":
                        if (selectedIndex == 0)
                            window = WA_frmFig610;
                        break;

                    case "1:2":
                    case "1:3":
                        switch (selectedIndex)
                        {
                            case 0:
                                window = WA_frmFig66;
                                break;
                            case 1:
                                window = WA_frmFig67;
                                break;
                            case 2:
                                window = WA_frmFig68;
                                break;
                        }
                        break;

                    case "2:1":
                        switch (selectedIndex)
                        {
                            case 0:
                                window = WA_frmFig611;
                                break;
                            case 1:
                                window = WA_frmFig613;
                                break;
                            case 2:
                                window = WA_frmFig614;
                                break;
                            case 3:
                                window = WA_frmFig615;
                                break;
                        }
                        break;

                    case "2:2":
                        if (selectedIndex == 0)
                            window = WA_frmFig617;
                        break;

                    case "2:3":
                        switch (selectedIndex)
                        {
                            case 0:
                                window = WA_frmFig68Comp;
                                break;
                            case 1:
                                window = WA_frmFig616;
                                break;
                        }
                        break;

                    case "3:1":
                    case "3:2":
                        // Positions map to dialogs as follows: 0 Fig618, 1 Fig619A, 2 Fig620, 3
                        // Fig619, 4 Fig621, 5 Fig622, 6 the special table. Position 7 or above
                        // returns null.
                        switch (selectedIndex)
                        {
                            case 0:
                                window = WA_frmFig618;
                                break;
                            case 1:
                                window = WA_frmFig619A;
                                break;
                            case 2:
                                window = WA_frmFig620;
                                break;
                            case 3:
                                window = WA_frmFig619;
                                break;
                            case 4:
                                window = WA_frmFig621;
                                break;
                            case 5:
                                window = WA_frmFig622;
                                break;
                            case 6:
                                window = WA_frmTableSpecial;
                                break;
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return window;
        }

        /// <summary>
        /// Returns the radio button group selected item index
        /// </summary>
        public static int GetRadioButtonGroupSelectedIndex(RadioButton[] optBtn)
        {
            // Returns the position of the first checked button. It returns 0 when the array is
            // null, when nothing is checked, or when reading a slot throws, for example on a null
            // slot before the group is filled. A result of 0 therefore cannot tell "first option"
            // apart from "no selection". For example, [unchecked, checked, checked] gives 1.
            int index = 0;
            try
            {
                if (optBtn == null)
                    return index;

                for (int i = 0; i < optBtn.Length; i++)
                {
                    // IsChecked is a nullable bool, so comparing it with true treats the
                    // indeterminate (null) state as unchecked.
                    if (optBtn[i].IsChecked == true)
                    {
                        index = i;
                        break;
                    }
                }
                return index;
            }
            catch
            {
                // A null slot ahead of any checked button throws NullReferenceException. Nothing
                // has been found by then, so 0 is returned.
                return index;
            }
        }

        /// <summary>
        /// Returns a radio buttons index value plus 1
        /// </summary>
        public static int GetRadioButtonGroupSelectedIndexWith1(RadioButton[] optBtn)
        {
            // The position counted from 1: the first button gives 1 and the nth gives n. A null
            // array, no checked button, or a failing slot also gives 1, which is the same as the
            // first button. For example, the third button checked gives 3.
            int index = 1;
            try
            {
                if (optBtn == null)
                    return index;

                for (int i = 0; i < optBtn.Length; i++)
                {
                    if (optBtn[i].IsChecked == true)
                    {
                        // i is incremented too, but the loop breaks immediately, so only index
                        // carries the result.
                        index = i = i + 1;
                        break;
                    }
                }
                // This clears the local parameter only; the caller's array reference is untouched.
                optBtn = null;
                return index;
            }
            catch
            {
                return index;
            }
        }

        /// <summary>
        /// Returns the radio button group selected item content
        /// </summary>
        public static string GetRadioButtonGroupSelectedContent(RadioButton[] optBtn)
        {
            // Returns the checked button's Content as text. It returns an empty string for a null
            // array or no checked button, and also when reading fails, for example a checked
            // button whose Content is null, which makes ToString throw.
            string caption = string.Empty;
            try
            {
                if (optBtn == null)
                    return caption;

                for (int i = 0; i < optBtn.Length; i++)
                {
                    if (optBtn[i].IsChecked == true)
                    {
                        caption = optBtn[i].Content.ToString();
                        break;
                    }
                }
                return caption;
            }
            catch
            {
                return caption;
            }
        }

        /// <summary>
        /// Fills a table from CreateTable&lt;T&gt;, one row per item, matching columns to
        /// properties by name in TypeDescriptor order. An empty list gives a table with columns and
        /// no rows, and a null list throws. Property types must be ones DataColumn accepts; a
        /// Nullable&lt;T&gt; property makes the column creation throw NotSupportedException.
        /// </summary>
        public static DataTable ConvertTo<T>(IList<T> genericList)
        {
            DataTable table = CreateTable<T>();
            Type entityType = typeof(T);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(entityType);

            foreach (T entityItem in genericList)
            {
                DataRow row = table.NewRow();

                foreach (PropertyDescriptor property in properties)
                {
                    row[property.Name] = property.GetValue(entityItem);
                }

                table.Rows.Add(row);
            }

            return table;

        }

        /// <summary>
        /// Creates Table for Generic List Items
        /// </summary>
        public static DataTable CreateTable<T>()
        {
            // The table is named after T's short type name. It gets one column per TypeDescriptor
            // property, using that property's type and order, and ConvertTo relies on those names
            // to place values.
            Type entityType = typeof(T);
            DataTable table = new DataTable(entityType.Name);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(entityType);

            foreach (PropertyDescriptor prop in properties)
            {
                table.Columns.Add(prop.Name, prop.PropertyType);
            }

            return table;
        }



        /// <summary>
        /// Returns the ReportName for the given EnumReportClasses keyvalue
        /// </summary>
        public static string GetReportName(EnumReportClasses enumRepclass)
        {
            // Enum.GetName returns null for a value that is not a defined member, and Trim then
            // throws NullReferenceException. Only defined members may be passed. The result is the
            // member name itself, for example "Fig610_D" for EnumReportClasses.Fig610_D.
            // ValidateChecks compares ReportName against names made the same way.
            string result = Enum.GetName(typeof(EnumReportClasses), enumRepclass);
            return result.Trim();
        }

        /// <summary>
        /// Returns the ImageName for the given EnumImageClasses keyvalue
        /// </summary>
        public static string GetImageName(EnumImageClasses enumImgclass)
        {
            // Follows the same rule as GetReportName. EnumImageClasses.F6_20 gives "F6_20", and
            // any undefined value throws.
            string result = Enum.GetName(typeof(EnumImageClasses), enumImgclass);
            return result.Trim();
        }

        /// <summary>
        /// Updates the Project File No in the Status bar
        /// </summary>
        public static void SetProjectFileNo(){
            // Walks a fixed parent chain: this user control, then a TabItem, TabControl,
            // DockPanel, Grid and finally a Window, where it looks up "sbaStatusBar". If any link
            // has a different type, `as` yields null and the next member access throws
            // NullReferenceException. The same happens if no status bar item has that name.
            StatusBarItem sbar = ((((((_WAnalysisUserControl.Parent as TabItem).Parent as TabControl).Parent as System.Windows.Controls.DockPanel).Parent as System.Windows.Controls.Grid).Parent as Window).FindName("sbaStatusBar")) as StatusBarItem;
            sbar.Content = Headings_txtFileNo.Text;
        }

        /// <summary>
        /// Checks for Numeric value to Textbox
        /// </summary>
        public static bool IsTextNumeric(string  str)
        {
            // Returns true when the text does not fit the pattern of up to nine digits, optionally
            // followed by a dot and up to two decimals. For example, "123.45" gives false, while
            // "123.456" and "1234567890" give true. "" and "." give false because every part is
            // optional.
            Regex reg = new Regex("^\\d{0,9}(\\.\\d{0,2})?$");
            return !reg.IsMatch(str);
        }

        /// <summary>
        /// Checks the text as it would be with the typed input inserted at the caret, using the
        /// same pattern as IsTextNumeric. For example, "12.3" with "4" typed at the end gives
        /// "12.34", which returns false; typing "5" next gives "12.345", which returns true. sender
        /// must be a TextBox, or the cast throws.
        /// </summary>
        public static bool IsSliderNumeric(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            Regex reg = new Regex("^\\d{0,9}(\\.\\d{0,2})?$");
            return (!reg.IsMatch(((TextBox)sender).Text.Insert(((TextBox)sender).SelectionStart, e.Text)));
        }
        /// <summary>
        /// Performs the same check as IsSliderNumeric, but any exception, such as a sender that is
        /// not a TextBox, returns false, so the input is not rejected.
        /// </summary>
        public static bool IsTextNumeric2Digits(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                Regex reg = new Regex("^\\d{0,9}(\\.\\d{0,2})?$");
                return (!reg.IsMatch(((TextBox)sender).Text.Insert(((TextBox)sender).SelectionStart, e.Text)));
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Like IsTextNumeric2Digits but allows three decimals. For example, "1.234" gives false
        /// and "1.2345" gives true. Failures also return false here.
        /// </summary>
        public static bool IsTextNumeric3Digits(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                Regex reg = new Regex("^\\d{0,9}(\\.\\d{0,3})?$");
                return (!reg.IsMatch(((TextBox)sender).Text.Insert(((TextBox)sender).SelectionStart, e.Text)));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts an optional leading minus sign and requires at least one digit before any
        /// decimals. For example, "-12.5" gives false, ".5" gives true, and a lone "-" also gives
        /// true, because no digit follows it. Unlike the 2- and 3-digit versions, a failing cast
        /// here is not caught.
        /// </summary>
        public static bool IsTextNumericMinus2Digits(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            Regex reg = new Regex("^[-]?\\d{1,9}(\\.\\d{0,2})?$");
            return (!reg.IsMatch(((TextBox)sender).Text.Insert(((TextBox)sender).SelectionStart, e.Text)));
        }

        /// <summary>
        /// Returns true when the text contains any character other than digits, '.' or '-'. For
        /// example, "12.5" gives false, "1a" gives true, and "" gives false.
        /// </summary>
        public static bool IsTextAllowed(string text)
        {
            Regex regex = new Regex("[^0-9.-]+"); //regex that matches disallowed text
            return regex.IsMatch(text);
        }

        /// <summary>
        /// Validates the Tab Items
        /// </summary>
        public static void ValidateTabItems(String _tabItemName)
        {
            // Runs the whole-procedure check in the private ValidateFields. Which fields it covers
            // depends on the procedure type selection.
            ValidateFields();
        }


        /// <summary>
        /// Update the Building Structure controls based on the control values
        /// </summary>
        public static void Update_AP_BuildingStructureOptions()
        {
            int iGusFactor = GetRadioButtonGroupSelectedIndex(AP_GF_optGustEffectFactorCategory);
            // selectedIndex stays null when the force list is disabled, and null matches no case
            // in the inner switch, so it falls to default. For example, category 0 with the force
            // list enabled at position 1 enables width and depth, while the same category with the
            // list disabled turns all four boxes off. Height is not touched here.
            Nullable<int> selectedIndex = null;
            if (_WAnalysisUserControl.lstAP_ForceCoefficient.IsEnabled)
                selectedIndex = _WAnalysisUserControl.lstAP_ForceCoefficient.SelectedIndex;


            switch (iGusFactor)
            {
                //Rigid Structures
                case 0:
                    switch (selectedIndex)
                    {
                        case 0:
                        case 1:
                            AP_BS_txtWidth.IsEnabled = true;
                            AP_BS_txtDepth.IsEnabled = true;
                            AP_BS_txtNaturalFrequency.IsEnabled = false;
                            AP_BS_txtDampingRatio.IsEnabled = false;
                            break;
                        default:
                            AP_BS_txtWidth.IsEnabled = false;
                            AP_BS_txtDepth.IsEnabled = false;
                            AP_BS_txtNaturalFrequency.IsEnabled = false;
                            AP_BS_txtDampingRatio.IsEnabled = false;
                            break;
                    }
                    break;

                //Flexible Structures
                case 1:
                    AP_BS_txtWidth.IsEnabled = true;
                    AP_BS_txtDepth.IsEnabled = true;
                    AP_BS_txtNaturalFrequency.IsEnabled = false;
                    AP_BS_txtDampingRatio.IsEnabled = false;
                    break;

                // Category 2 opens all four boxes, including natural frequency and damping ratio,
                // while category 3 closes all four. A category outside 0 to 3 leaves the boxes as
                // they are.
                case 2:
                    AP_BS_txtWidth.IsEnabled = true;
                    AP_BS_txtDepth.IsEnabled = true;
                    AP_BS_txtNaturalFrequency.IsEnabled = true;
                    AP_BS_txtDampingRatio.IsEnabled = true;
                    break;

                //Structural Elements
                case 3:
                    AP_BS_txtWidth.IsEnabled = false;
                    AP_BS_txtDepth.IsEnabled = false;
                    AP_BS_txtNaturalFrequency.IsEnabled = false;
                    AP_BS_txtDampingRatio.IsEnabled = false;
                    break;
            }

        }

        /// <summary>
        /// Update Design Equation Options States
        /// </summary>
        public static void Update_AP_DesignEquation()
        {
            // Both indices are read before any captions change. The structure index therefore
            // refers to the button positions as they stood on entry.
            int iSysTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optSysTyp);
            int iStruTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optStrTyp);
            switch (iSysTyp)
            {
                //Design Equation - Buildings of all Heights   
                case 0:
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;

                    // The three structure buttons are relabelled for each system type. The same
                    // index thus means a different structure depending on the system selection.
                    AP_DE_optStrTyp[0].Content = "Low-Rise Buildings";
                    AP_DE_optStrTyp[1].Content = "Rigid Buildings of all Heights";
                    AP_DE_optStrTyp[2].Content = "Flexible Buildings";

                    switch (iStruTyp)
                    {
                        case 0:
                            AP_DE_lblEquation.Content = "p = qh[(GCpf) - (GCpi)]";
                            AP_DE_lblFigure.Content = "Fig. 6-10";
                            // The height check runs only for structure options whose equation has
                            // a height limit. Once loading has finished it can throw
                            // WarningCustomException, and the labels above are already updated by
                            // then.
                            ValidateHeightOnSysStructOption();
                            break;
                        case 1:
                            AP_DE_lblEquation.Content = "p = qGCp - qi(GCpi)";
                            AP_DE_lblFigure.Content = "Fig. 6-6, 6-7, 6-8";
                            break;
                        case 2:
                            AP_DE_lblEquation.Content = "p = qGfCp - qi(GCpi)";
                            AP_DE_lblFigure.Content = "Fig. 6-6, 6-7, 6-8";
                            break;
                    }
                    break;

                //Design Equation for Low-Rise Buildings/Enclosed or Partially Enclosed Buildings   
                case 1:
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Visible;

                    AP_DE_optStrTyp[0].Content = "Low-Rise Buildings and Buildings with h <= 60 ft";
                    AP_DE_optStrTyp[1].Content = "Walls and Roofs with h > 60 ft";
                    AP_DE_optStrTyp[2].Content = "Arched and Domed Roofs of all heights";
                    switch (iStruTyp)
                    {
                        case 0:
                            AP_DE_lblEquation.Content = "p = qh[(GCp) - (GCpi)]";
                            AP_DE_lblFigure.Content = "Fig. 6-11 Thru 6-15";
                            ValidateHeightOnSysStructOption();
                            break;
                        case 1:
                            AP_DE_lblEquation.Content = "p = q(GCp) - qi(GCpi)";
                            AP_DE_lblFigure.Content = "Fig. 6-17";
                            ValidateHeightOnSysStructOption();
                            break;
                        case 2:
                            AP_DE_lblEquation.Content = "p = q(GCp) - qi(GCpi)";
                            AP_DE_lblFigure.Content = "Fig. 6-8, Fig. 6-16";
                            break;
                    }
                    break;

                //Design Equation - See Sec.6.5.13 - Other Structures 
                case 2:
                    AP_DE_optStrTyp[2].Visibility = System.Windows.Visibility.Hidden;

                    AP_DE_optStrTyp[0].Content = "Rigid Structure";
                    AP_DE_optStrTyp[1].Content = "Flexible Structure";

                    // Only two structure choices exist here. If the hidden third button was
                    // checked, the else branch moves the check to the second button; an index of 0
                    // re-checks the first. For example, index 2 on entry leaves button 1 checked.
                    int iGstTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optStrTyp);
                    if (iGstTyp == 0)
                    {
                        AP_DE_optStrTyp[0].IsChecked = true;
                    }
                    else
                    {
                        AP_DE_optStrTyp[1].IsChecked = true;
                    }

                    // This switch uses iStruTyp as read before the re-check above. All three cases
                    // set identical texts, so the labels come out the same either way.
                    switch (iStruTyp)
                    {
                        case 0:
                            AP_DE_lblEquation.Content = "p = qzGCn";
                            AP_DE_lblFigure.Content = "Fig. 6-18 Thru Fig. 6-23";
                            break;
                        case 1:
                            AP_DE_lblEquation.Content = "p = qzGCn";
                            AP_DE_lblFigure.Content = "Fig. 6-18 Thru Fig. 6-23";
                            break;
                        case 2:
                            AP_DE_lblEquation.Content = "p = qzGCn";
                            AP_DE_lblFigure.Content = "Fig. 6-18 Thru Fig. 6-23";
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Validates the height on the Building Structure
        /// </summary>
        public static void ValidateHeight()
        {
            int iSysTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optSysTyp);
            int iStruTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optStrTyp);
            // Convert.ToSingle throws FormatException on empty or non-numeric height text, before
            // any key is checked.
            Single dHeight = Convert.ToSingle(AP_BS_txtHeight.Text);
            String condition = iSysTyp.ToString() + ":" + iStruTyp.ToString();
            switch (condition)
            {
                // A height of 60 passes for "0:0" and "1:0" but is rejected for "1:1", which
                // requires a value above 60. Both warnings fire only after loading has finished,
                // and other keys skip the height check.
                case "0:0":
                case "1:0":
                    if (dHeight > 60 && bIsControlLoaded)
                    {
                        throw new WarningCustomException("Mean roof height h must be\nless than or equal to 60.0 ft.");
                    }
                    break;

                case "1:1":
                    if (dHeight <= 60 && bIsControlLoaded)
                    {
                        throw new WarningCustomException("Mean roof height h must be\ngreater than 60.0 ft.");
                    }
                    break;
            }
        }

        /// <summary>
        /// Update specific values to the form controls
        /// </summary>
        public static void UpdateFormFieldValues()
        {
            // The three grid setups on _GlobalReportAP run before the Fig. 6-19 dimension is
            // recalculated. An exception in any of them stops the later steps.
            _GlobalReportAP.SetF621_grdFrcCoeChimItemSource();
            _GlobalReportAP.SetF622_grdFrcCoePrsTrusTow();
            _GlobalReportAP.SetSC_grdSpecialCase();
            CalculateFig619Dimension_a();
        }

        /// <summary>
        /// Warns when the parsed height differs from prevHeight and ReportName is one of the nine
        /// Fig621, Fig623 or special-table names. prevHeight is not updated here. For example, with
        /// prevHeight 0, a height of 30 and ReportName Fig623_B, it warns. ReportName must not be
        /// null, since Equals is called on it.
        /// </summary>
        public static void ValidateChecks()
        {
            Single dHeight = Convert.ToSingle(AP_BS_txtHeight.Text);
            if (dHeight != prevHeight)
            {
                if (_GlobalReport.ReportName.Equals(GetReportName(EnumReportClasses.Fig621_A))
                || _GlobalReport.ReportName.Equals(GetReportName(EnumReportClasses.Fig621_B))
                || _GlobalReport.ReportName.Equals(GetReportName(EnumReportClasses.Fig621_F))
                || _GlobalReport.ReportName.Equals(GetReportName(EnumReportClasses.Fig623_A))
                || _GlobalReport.ReportName.Equals(GetReportName(EnumReportClasses.Fig623_B))
                || _GlobalReport.ReportName.Equals(GetReportName(EnumReportClasses.Fig623_F))
                || _GlobalReport.ReportName.Equals(GetReportName(EnumReportClasses.TableSpecial_D))
                || _GlobalReport.ReportName.Equals(GetReportName(EnumReportClasses.TableSpecialB_D))
                || _GlobalReport.ReportName.Equals(GetReportName(EnumReportClasses.TableSpecialD_F)))
                {
                    throw new WarningCustomException("Update the Force Pressure Coefficients for the new height.");
                }
            }
        }

        /// <summary>
        /// Calculates the dimension of 0.1aZ used in Fig. 6-19
        /// </summary>
        public static void CalculateFig619Dimension_a()
        {
            // "N2" uses the current culture's separators. In an en-US culture, 1234.5 becomes
            // "1,234.50", which includes a group separator.
            Single a = Dimension_a();
            F619A_txtDimension.Text = a.ToString("N2");
        }

        /// <summary>
        /// The dimension a of Fig. 6-19, shared by the free roof forms.
        /// </summary>
        private static Single Dimension_a()
        {
            // Computes a from the smaller plan dimension and the mean roof height on
            // _GlobalReportAP. For width 50, depth 80 and h 20: 0.1 × 50 = 5, which is below the
            // 0.4h cap of 8 and above the 0.04 × 50 floor of 2, so a = 5. For width 200, depth 300
            // and h 30: 20 is capped to 12. For width 20 and h 20: 2 is raised to 3.
            float dWidth = _GlobalReportAP.Width;
            if (_GlobalReportAP.Depth < _GlobalReportAP.Width)
            {
                dWidth = _GlobalReportAP.Depth;
            }
            // The starting value is 10% of the smaller of width and depth; the caps and floors
            // below are applied in order.
            Single a = (float)0.1 * dWidth;
            // The first cap limits a to 40% of the mean roof height.
            if (a > 0.4 * _GlobalReportAP.MeanRoofHeight)
            {
                a = (float)0.4 * _GlobalReportAP.MeanRoofHeight;
            }
            // The 4% floor is applied after the height cap, so it wins when the two conflict. For
            // example, width 300 and h 20 give 30, capped to 8, then raised to 12.
            if (a < 0.04 * dWidth)
            {
                a = (float)0.04 * dWidth;
            }
            // The final floor of 3 overrides both earlier limits.
            if (a < 3)
            {
                a = 3;
            }
            return a;
        }

        /// <summary>
        /// Calculates the dimension a used in Fig. 30.8-1 to 30.8-3
        /// </summary>
        public static void CalculateFreeRoofCCDimension_a()
        {
            // Computes a once and writes the same text to all three boxes, so the three free-roof
            // dimensions agree after this call.
            Single a = Dimension_a();
            F30_8_1_txtDimension.Text = a.ToString("N2");
            F30_8_2_txtDimension.Text = a.ToString("N2");
            F30_8_3_txtDimension.Text = a.ToString("N2");
        }

        /// <summary>
        /// Update the Topography controls
        /// </summary>
        public static void Update_AP_Topography()
        {
            //Update Hill controls
            int iOptEscarpment = GetRadioButtonGroupSelectedIndex(AP_TG_optHillEscarpmentType);
            // Options 0 to 3 enable the three distance and height boxes and the view button, and
            // option 4 disables them. The boxes' text is left unchanged either way.
            switch (iOptEscarpment)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    AP_TG_txtDistanceUpwindofCrestLh.IsEnabled = true;
                    AP_TG_txtDistanceUpwindorDownwindCrestX.IsEnabled = true;
                    AP_TG_txtHeightofHillorEscarpmentH.IsEnabled = true;

                    _WAnalysisUserControl.AP_btnViewTopography.IsEnabled = true;
                    break;
                case 4:
                    AP_TG_txtDistanceUpwindofCrestLh.IsEnabled = false;
                    AP_TG_txtDistanceUpwindorDownwindCrestX.IsEnabled = false;
                    AP_TG_txtHeightofHillorEscarpmentH.IsEnabled = false;

                    _WAnalysisUserControl.AP_btnViewTopography.IsEnabled = false;
                    break;
            }

        }

        /// <summary>
        /// Update the Internal Pressure Coefficients controls
        /// </summary>
        public static void Update_AP_InternalPressureCoefficients()
        {
            int iSysTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optSysTyp);
            int iEnclosureClass = GetRadioButtonGroupSelectedIndex(AP_IPC_optEnclosureClassification);
            int iGCPIIndex = GetRadioButtonGroupSelectedIndex(AP_IPC_optReductionFactor);

            // System index 2 turns the group off and forces enclosure option 0. The other system
            // indices enable the group first, and each enclosure case below then narrows what was
            // enabled.
            if (iSysTyp == 2)
            {
                Disable_AP_InternalPressureCoefficients();
            }
            else
            {
                Enable_AP_InternalPressureCoefficients();
                switch (iEnclosureClass)
                {
                    //Partially Enclosed 
                    case 1:
                        // For partially enclosed buildings both reduction options are available,
                        // and the chosen reduction option decides whether Aog and Vi can be
                        // edited.
                        AP_IPC_optReductionFactor[0].IsEnabled = true;
                        AP_IPC_optReductionFactor[1].IsEnabled = true;

                        switch (iGCPIIndex)
                        {
                            //Not Applicable
                            case 0:
                                AP_IPC_txtAog.IsEnabled = false;
                                AP_IPC_txtVi.IsEnabled = false;
                                break;

                            //Appicable
                            case 1:
                                AP_IPC_txtAog.IsEnabled = true;
                                AP_IPC_txtVi.IsEnabled = true;
                                break;
                        }
                        break;

                    //Enclosed
                    case 0:
                    //Open
                    case 2:
                        // For enclosed or open buildings the reduction options and boxes are
                        // disabled. The velocity-pressure groups of Figs. 6-6, 6-7 and 6-8 are
                        // also reset to their first option.
                        AP_IPC_optReductionFactor[0].IsEnabled = false;
                        AP_IPC_optReductionFactor[1].IsEnabled = false;
                        F66_optVelocityPressure[0].IsChecked = true;
                        F67_optVelocityPressure[0].IsChecked = true;
                        F68_optVelocityPressure[0].IsChecked = true;
                        AP_IPC_txtAog.IsEnabled = false;
                        AP_IPC_txtVi.IsEnabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Update the Topography controls
        /// </summary>
        public static void Update_SP_Topography()
        {
            //Update Hill controls
            int iOptEscarpment = GetRadioButtonGroupSelectedIndex(SP_TG_optHillEscarpmentType);
            // Follows the same rule as the analytical topography update: options 0 to 3 enable the
            // boxes and view button, and option 4 disables them.
            switch (iOptEscarpment)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    SP_TG_txtDistanceUpwindofCrestLh.IsEnabled = true;
                    SP_TG_txtDistanceUpwindorDownwindCrestX.IsEnabled = true;
                    SP_TG_txtHeightofHillorEscarpmentH.IsEnabled = true;

                    _WAnalysisUserControl.SP_btnViewTopography.IsEnabled = true;
                    break;

                case 4:
                    SP_TG_txtDistanceUpwindofCrestLh.IsEnabled = false;
                    SP_TG_txtDistanceUpwindorDownwindCrestX.IsEnabled = false;
                    SP_TG_txtHeightofHillorEscarpmentH.IsEnabled = false;

                    _WAnalysisUserControl.SP_btnViewTopography.IsEnabled = false;
                    break;
            }

        }

        /// <summary>
        /// update the force pressure coefficients for the simplified procedure control
        /// </summary>
        public static void Update_SP_ForcePressureCoefficients()
        {
            // The define-area group is visible only for option 1, which SetReportName maps to
            // SimplifiedCAC; option 0 hides it.
            int iOptMainwndComp = GetRadioButtonGroupSelectedIndex(SP_DE_optMainWindAndComponent);

            switch (iOptMainwndComp)
            {
                case 0:
                    _WAnalysisUserControl.SP_grpDefineArea.Visibility = Visibility.Hidden;
                    break;
                case 1:
                    _WAnalysisUserControl.SP_grpDefineArea.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Validates the fields on the entire Form
        /// </summary>
        public static void ValidateFields(DependencyObject obj)
        {
            // Scans every TextBox below obj in the visual tree, in tree order. A box whose Tag
            // trims to non-empty text is range-checked by CheckRange using that tag and the box's
            // current text. Boxes with an empty or null Tag are skipped, since
            // Convert.ToString(null) gives an empty string.
            MathFunction clsMathFunction = new MathFunction();

            foreach (TextBox c in GlobalData.FindVisualChildren<TextBox>(obj))
            {
                string sTag = Convert.ToString(c.Tag).Trim();
                string sVal = c.Text;
                if (!string.IsNullOrEmpty(sTag))
                {
                    try
                    {
                        clsMathFunction.CheckRange(sTag, sVal);
                    }
                    catch (Exception ex)
                    {
                        // The first failing box receives focus and its exception is rethrown,
                        // which ends the scan; later boxes are not checked.
                        c.Focus();
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the tree depth-first, yielding each matching child before that child's own
        /// descendants, so matches nested inside matches are also returned. Enumeration is lazy,
        /// and the tree is read as the caller iterates. Elements reachable only through the logical
        /// tree are not visited. A null start yields nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// double.TryParse uses the current culture. For example, "12.5" gives true and "" gives
        /// false.
        /// </summary>
        private static bool IsNumeric(string val)
        {
            double result;
            return double.TryParse(val, out result);
        }

        /// <summary>
        /// Sets the UserDefind Grid Values
        /// </summary>
        public static void SetUserDefineGridValue()
        {

            AP_GM_Intervals_sUserDefindeGridCol1 = string.Empty;
            AP_GM_Intervals_sUserDefindeGridCol2 = string.Empty;
            AP_GM_Intervals_sUserDefindeGridCol3 = string.Empty;
            // ItemsSource must be a DataView. Any other type makes the cast throw, and a null
            // ItemsSource throws when its Table is read.
            DataView dvUserDefinde = (DataView)AP_GM_Intervals_grdUserDefinde.ItemsSource;
            // The loop walks the underlying table rather than the view, so sorting or filtering
            // applied to the view affects neither the order nor which rows are included.
            for (int i = 0; i < dvUserDefinde.Table.Rows.Count; i++)
            {
                // RowState is checked first, and && short-circuits, because reading a deleted
                // row's values throws. For example, rows (A,1,10), (B,2,x) and (C,3,20) give
                // "A,C", "1,3" and "10,20".
                if (dvUserDefinde.Table.Rows[i].RowState != DataRowState.Deleted && IsNumeric((dvUserDefinde.Table.Rows[i][2]).ToString()))
                {
                    AP_GM_Intervals_sUserDefindeGridCol1 += dvUserDefinde.Table.Rows[i][0].ToString().Trim() + ",";
                    AP_GM_Intervals_sUserDefindeGridCol2 += dvUserDefinde.Table.Rows[i][1].ToString().Trim() + ",";
                    AP_GM_Intervals_sUserDefindeGridCol3 += dvUserDefinde.Table.Rows[i][2].ToString().Trim() + ",";
                }
            }
            // Strips the trailing comma. If no row qualified, the string is empty and the columns
            // are left empty.
            AP_GM_Intervals_sUserDefindeGridCol1 = AP_GM_Intervals_sUserDefindeGridCol1.Length > 0 ? AP_GM_Intervals_sUserDefindeGridCol1.Remove(AP_GM_Intervals_sUserDefindeGridCol1.Length - 1) : AP_GM_Intervals_sUserDefindeGridCol1;
            AP_GM_Intervals_sUserDefindeGridCol2 = AP_GM_Intervals_sUserDefindeGridCol2.Length > 0 ? AP_GM_Intervals_sUserDefindeGridCol2.Remove(AP_GM_Intervals_sUserDefindeGridCol2.Length - 1) : AP_GM_Intervals_sUserDefindeGridCol2;
            AP_GM_Intervals_sUserDefindeGridCol3 = AP_GM_Intervals_sUserDefindeGridCol3.Length > 0 ? AP_GM_Intervals_sUserDefindeGridCol3.Remove(AP_GM_Intervals_sUserDefindeGridCol3.Length - 1) : AP_GM_Intervals_sUserDefindeGridCol3;
        }

        public static void SetGeometryGridValue()
        {

            AP_GM_Geometry_sGeometryGridCol1 = string.Empty;
            AP_GM_Geometry_sGeometryGridCol2 = string.Empty;
            // The same DataView requirement as the interval grid applies, and rows are taken in
            // table order.
            DataView dvGeometry = (DataView)AP_GM_Geometry_grdGeometry.ItemsSource;
            for (int i = 0; i < dvGeometry.Table.Rows.Count; i++)
            {
                // Reading a deleted row's values throws, so only rows that are not deleted
                // contribute.
                if (dvGeometry.Table.Rows[i].RowState != DataRowState.Deleted)
                {
                    AP_GM_Geometry_sGeometryGridCol1 += dvGeometry.Table.Rows[i][0].ToString().Trim() + ",";
                    AP_GM_Geometry_sGeometryGridCol2 += dvGeometry.Table.Rows[i][1].ToString().Trim() + ",";
                }
            }
            // Same trailing-comma strip as the interval grid; an empty or fully deleted grid
            // leaves the strings empty.
            AP_GM_Geometry_sGeometryGridCol1 = AP_GM_Geometry_sGeometryGridCol1.Length > 0 ? AP_GM_Geometry_sGeometryGridCol1.Remove(AP_GM_Geometry_sGeometryGridCol1.Length - 1) : AP_GM_Geometry_sGeometryGridCol1;
            AP_GM_Geometry_sGeometryGridCol2 = AP_GM_Geometry_sGeometryGridCol2.Length > 0 ? AP_GM_Geometry_sGeometryGridCol2.Remove(AP_GM_Geometry_sGeometryGridCol2.Length - 1) : AP_GM_Geometry_sGeometryGridCol2;
        }

        /// <summary>
        /// Sets the Figure 6-20 grid values
        /// </summary>
        public static void SetFig621GridValue()
        {
            // Joins columns 0 to 2 of every table row without checking RowState. Remove(Length -
            // 1) then drops the trailing comma, which needs at least one row: an empty table
            // leaves "", and Remove(-1) throws ArgumentOutOfRangeException.
            F621_sFrcCoeChimGridCol1 = string.Empty;
            F621_sFrcCoeChimGridCol2 = string.Empty;
            F621_sFrcCoeChimGridCol3 = string.Empty;
            DataView dvFrcCoeChim = (DataView)F621_grdFrcCoeChim.ItemsSource;
            for (int i = 0; i < dvFrcCoeChim.Table.Rows.Count; i++)
            {
                F621_sFrcCoeChimGridCol1 += dvFrcCoeChim.Table.Rows[i][0].ToString().Trim() + ",";
                F621_sFrcCoeChimGridCol2 += dvFrcCoeChim.Table.Rows[i][1].ToString().Trim() + ",";
                F621_sFrcCoeChimGridCol3 += dvFrcCoeChim.Table.Rows[i][2].ToString().Trim() + ",";
            }
            F621_sFrcCoeChimGridCol1 = F621_sFrcCoeChimGridCol1.Remove(F621_sFrcCoeChimGridCol1.Length - 1);
            F621_sFrcCoeChimGridCol2 = F621_sFrcCoeChimGridCol2.Remove(F621_sFrcCoeChimGridCol2.Length - 1);
            F621_sFrcCoeChimGridCol3 = F621_sFrcCoeChimGridCol3.Remove(F621_sFrcCoeChimGridCol3.Length - 1);
        }

        /// <summary>
        /// Sets the Figure 29.5-1 grid values
        /// </summary>
        public static void SetFig29_5_1_GridValue()
        {
            // Works like SetFig621GridValue but on the Fig. 29.5-1 grid, with the same minimum of
            // one row.
            F29_5_1_sFrcCoeChimGridCol1 = string.Empty;
            F29_5_1_sFrcCoeChimGridCol2 = string.Empty;
            F29_5_1_sFrcCoeChimGridCol3 = string.Empty;
            DataView dvFrcCoeChim = (DataView)F29_5_1_grdFrcCoeChim.ItemsSource;
            for (int i = 0; i < dvFrcCoeChim.Table.Rows.Count; i++)
            {
                F29_5_1_sFrcCoeChimGridCol1 += dvFrcCoeChim.Table.Rows[i][0].ToString().Trim() + ",";
                F29_5_1_sFrcCoeChimGridCol2 += dvFrcCoeChim.Table.Rows[i][1].ToString().Trim() + ",";
                F29_5_1_sFrcCoeChimGridCol3 += dvFrcCoeChim.Table.Rows[i][2].ToString().Trim() + ",";
            }
            F29_5_1_sFrcCoeChimGridCol1 = F29_5_1_sFrcCoeChimGridCol1.Remove(F29_5_1_sFrcCoeChimGridCol1.Length - 1);
            F29_5_1_sFrcCoeChimGridCol2 = F29_5_1_sFrcCoeChimGridCol2.Remove(F29_5_1_sFrcCoeChimGridCol2.Length - 1);
            F29_5_1_sFrcCoeChimGridCol3 = F29_5_1_sFrcCoeChimGridCol3.Remove(F29_5_1_sFrcCoeChimGridCol3.Length - 1);
        }
        private static void ValidateHeightOnSysStructOption()
        {
            int iSysTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optSysTyp);
            int iStruTyp = GetRadioButtonGroupSelectedIndex(AP_DE_optStrTyp);
            // The height is parsed before the key is built, so empty or non-numeric height text
            // throws FormatException for every key.
            Single dHeight = Convert.ToSingle(AP_BS_txtHeight.Text);
            String condition = iSysTyp.ToString() + ":" + iStruTyp.ToString();
            switch (condition)
            {
                //Low-Rise Buildings
                case "0:0":
                    // A height above 60 breaks the h <= 60 rule for this option. The check is
                    // re-applied to the current system button, and the warning is thrown only
                    // after loading has finished.
                    if (dHeight > 60)
                    {
                        AP_DE_optSysTyp[iSysTyp].IsChecked = true;
                        if (bIsControlLoaded == true)
                        {
                            throw new WarningCustomException("Low-rise buildings (Fig. 6-10) should have\na mean roof height <=60.0 ft.");
                        }
                    }
                    break;

                //Low-Rise Buildings and Buildings with h <= 60 ft
                case "1:0":
                    if (dHeight > 60)
                    {
                        AP_DE_optSysTyp[iSysTyp].IsChecked = true;
                        if (bIsControlLoaded == true)
                        {
                            throw new WarningCustomException("Enclosed or partially enclosed buildings (Fig. 6-11 Thru 6-15)\nshould have a mean roof height <= 60.0 ft.");
                        }

                    }
                    break;

                //Walls and Roofs with h > 60 ft
                case "1:1":
                    // For h > 60 the boundary value fails: a height of exactly 60 triggers the
                    // warning path.
                    if (dHeight <= 60)
                    {
                        AP_DE_optSysTyp[iSysTyp].IsChecked = true;
                        if (bIsControlLoaded == true)
                        {
                            throw new WarningCustomException("Enclosed or partially enclosed buildings (Fig. 6-17)\nshould have a mean roof height > 60.0 ft.");

                        }
                    }
                    break;
            }
        }

        private static void ValidateFields()
        { 
            // Checks the active procedure's fields in a fixed order and stops at the first
            // problem, focusing that box before throwing. Empty text throws ErrorCustomException
            // and out-of-range values throw RangeErrorCustomException.
            Single dTemp = 0;
            int iProType = GetRadioButtonGroupSelectedIndex(WA_optProcType);

            try
            {
                if (iProType == 0)
                {
                    //Wind Data
                    //---------
                    if (string.IsNullOrEmpty(AP_WD_txtWndSpeed.Text))
                    {
                        AP_WD_txtWndSpeed.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }

                    // A non-numeric value makes Convert.ToSingle throw here, before Focus is
                    // called. The general catch below turns that into the empty-field error, with
                    // focus left where it was.
                    dTemp = Convert.ToSingle(AP_WD_txtWndSpeed.Text);
                    if (dTemp < 0 || dTemp > 500)
                    {
                        AP_WD_txtWndSpeed.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 0.000 to 500.000");
                    }

                    if (string.IsNullOrEmpty(AP_WD_txtElevation.Text))
                    {
                        AP_WD_txtElevation.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(AP_WD_txtElevation.Text);
                    if (dTemp < 0 || dTemp > 10000)
                    {
                        AP_WD_txtElevation.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 0.000 to 10000.000");
                    }

                    //Building Structure
                    //------------------
                    if (string.IsNullOrEmpty(AP_BS_txtHeight.Text))
                    {
                        AP_BS_txtHeight.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(AP_BS_txtHeight.Text);
                    // The height bounds are inclusive: 1 and 2000 pass, while 0.5 and 2000.5 fail.
                    if (dTemp < 1 || dTemp > 2000)
                    {
                        AP_BS_txtHeight.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 1.000 to 2000.000");
                    }

                    if (string.IsNullOrEmpty(AP_BS_txtWidth.Text))
                    {
                        AP_BS_txtWidth.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(AP_BS_txtWidth.Text);
                    if (dTemp < 1)
                    {
                        AP_BS_txtWidth.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 1.000");
                    }

                    if (string.IsNullOrEmpty(AP_BS_txtDepth.Text))
                    {
                        AP_BS_txtDepth.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(AP_BS_txtDepth.Text);
                    if (dTemp < 1)
                    {
                        AP_BS_txtDepth.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 1.000");
                    }

                    if (string.IsNullOrEmpty(AP_BS_txtNaturalFrequency.Text))
                    {
                        AP_BS_txtNaturalFrequency.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(AP_BS_txtNaturalFrequency.Text);
                    if (dTemp < 0 || dTemp > 100)
                    {
                        AP_BS_txtNaturalFrequency.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 0.000 to 100.000");
                    }

                    if (string.IsNullOrEmpty(AP_BS_txtDampingRatio.Text))
                    {
                        AP_BS_txtDampingRatio.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(AP_BS_txtDampingRatio.Text);
                    if (dTemp < 0 || dTemp > 50)
                    {
                        AP_BS_txtDampingRatio.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 0.000 to 50.000");
                    }

                    //Topography
                    //----------
                    if (string.IsNullOrEmpty(AP_TG_txtHeightofHillorEscarpmentH.Text))
                    {
                        AP_TG_txtHeightofHillorEscarpmentH.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(AP_TG_txtHeightofHillorEscarpmentH.Text);
                    if (dTemp < 1)
                    {
                        AP_TG_txtHeightofHillorEscarpmentH.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 1.000");
                    }

                    if (string.IsNullOrEmpty(AP_TG_txtDistanceUpwindofCrestLh.Text))
                    {
                        AP_TG_txtDistanceUpwindofCrestLh.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(AP_TG_txtDistanceUpwindofCrestLh.Text);
                    if (dTemp < 1)
                    {
                        AP_TG_txtDistanceUpwindofCrestLh.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 1.000");
                    }

                    if (string.IsNullOrEmpty(AP_TG_txtDistanceUpwindorDownwindCrestX.Text))
                    {
                        AP_TG_txtDistanceUpwindorDownwindCrestX.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(AP_TG_txtDistanceUpwindorDownwindCrestX.Text);
                    if (dTemp < 1)
                    {
                        AP_TG_txtDistanceUpwindorDownwindCrestX.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 1.000");
                    }

                    //Internal Pressure Coefficients
                    //------------------------------
                    dTemp = Convert.ToSingle(AP_IPC_txtAog.Text);
                    // Aog and Vi have no empty check, so empty text takes the parse-failure path
                    // and produces the empty-field message.
                    if (dTemp < 0)
                    {
                        AP_IPC_txtAog.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 0.000");
                    }

                    dTemp = Convert.ToSingle(AP_IPC_txtVi.Text);
                    if (dTemp < 0)
                    {
                        AP_IPC_txtVi.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 0.000");
                    }
                }
                else if (iProType == 1)
                {
                    //Building Structures
                    if (string.IsNullOrEmpty(SP_BS_txtMeanRoofHeight.Text))
                    {
                        SP_BS_txtMeanRoofHeight.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }

                    //Wind Data
                    if (string.IsNullOrEmpty(SP_WD_txtWndSpeed.Text))
                    {
                        SP_WD_txtWndSpeed.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(SP_WD_txtWndSpeed.Text);
                    if (dTemp < 85 || dTemp > 170)
                    {
                        SP_WD_txtWndSpeed.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 85.000 to 170.000");
                    }

                    //Topography
                    if (string.IsNullOrEmpty(SP_TG_txtHeightofHillorEscarpmentH.Text))
                    {
                        SP_TG_txtHeightofHillorEscarpmentH.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    // On the simplified path, the mean roof height range of 1 to 60 is checked
                    // after the wind speed and the topography H empty check. An earlier failure
                    // therefore reports first.
                    dTemp = Convert.ToSingle(SP_BS_txtMeanRoofHeight.Text);
                    if (dTemp < 1 || dTemp > 60)
                    {
                        AP_BS_txtHeight.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 1.000 to 60.000");
                    }

                    dTemp = Convert.ToSingle(SP_TG_txtHeightofHillorEscarpmentH.Text);
                    if (dTemp < 1)
                    {
                        SP_TG_txtHeightofHillorEscarpmentH.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 1.000");
                    }

                    if (string.IsNullOrEmpty(SP_TG_txtDistanceUpwindofCrestLh.Text))
                    {
                        SP_TG_txtDistanceUpwindofCrestLh.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(SP_TG_txtDistanceUpwindofCrestLh.Text);
                    if (dTemp < 1)
                    {
                        SP_TG_txtDistanceUpwindofCrestLh.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 1.000");
                    }

                    if (string.IsNullOrEmpty(SP_TG_txtDistanceUpwindorDownwindCrestX.Text))
                    {
                        SP_TG_txtDistanceUpwindorDownwindCrestX.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    dTemp = Convert.ToSingle(SP_TG_txtDistanceUpwindorDownwindCrestX.Text);
                    if (dTemp < 1)
                    {
                        SP_TG_txtDistanceUpwindorDownwindCrestX.Focus();
                        throw new RangeErrorCustomException("Valid values must be greater or equal to 1.000");
                    }

                    //Force/Pressure Coefficients 
                    if (string.IsNullOrEmpty(SP_FPC_txtRoofAngle.Text))
                    {
                        SP_FPC_txtRoofAngle.Focus();
                        throw new ErrorCustomException(Resources.msgEmptyField);
                    }
                    // The roof angle is accepted from 0 to 45 inclusive.
                    dTemp = Convert.ToSingle(SP_FPC_txtRoofAngle.Text);
                    if (dTemp < 0 || dTemp > 45)
                    {
                        SP_FPC_txtRoofAngle.Focus();
                        throw new RangeErrorCustomException("Valid values are numbers from 0.00 to 45.00");
                    }
                }
            }
            catch (ErrorCustomException ex)
            {
                // Both custom types are rethrown as new instances with the same message. Any other
                // exception, such as a FormatException from parsing, becomes ErrorCustomException
                // with the empty-field message. For example, wind speed "abc" is reported as an
                // empty field.
                throw new ErrorCustomException(ex.Message);
            }
            catch (RangeErrorCustomException ex)
            {
                throw new RangeErrorCustomException(ex.Message);               
            }
            catch
            {
                throw new ErrorCustomException(Resources.msgEmptyField);
            }
        }

        private static void Disable_AP_InternalPressureCoefficients()
        {
            //Set defaults in the disable state
            AP_IPC_optEnclosureClassification[0].IsEnabled = true;
            // Enclosure option 0 is forced on, and options 1 and 2, both reduction options and the
            // Aog and Vi boxes are disabled. This is the state kept for the other-structures
            // system.
            AP_IPC_optEnclosureClassification[0].IsChecked = true;
            AP_IPC_optEnclosureClassification[1].IsEnabled = false;
            AP_IPC_optEnclosureClassification[2].IsEnabled = false;
            AP_IPC_optReductionFactor[0].IsEnabled = false;
            AP_IPC_optReductionFactor[1].IsEnabled = false;
            AP_IPC_txtAog.IsEnabled = false;
            AP_IPC_txtVi.IsEnabled = false;

        }

        private static void Enable_AP_InternalPressureCoefficients()
        {
            // Checked states are not changed here. The enclosure switch in
            // Update_AP_InternalPressureCoefficients then disables what the selected class does
            // not use.
            AP_IPC_optEnclosureClassification[1].IsEnabled = true;
            AP_IPC_optEnclosureClassification[2].IsEnabled = true;
            AP_IPC_optReductionFactor[0].IsEnabled = true;
            AP_IPC_optReductionFactor[0].IsEnabled = true;
            AP_IPC_txtAog.IsEnabled = true;
            AP_IPC_txtVi.IsEnabled = true;
        }

        /// <summary>
        /// The first flag controls the force-coefficient text box and button, and the second the
        /// pressure-coefficient pair. The callers pass opposite values, so only one pair is active.
        /// </summary>
        private static void Update_AP_ForcePressureCoefficientsControls(bool section1, bool section2)
        {
            _WAnalysisUserControl.txtAP_ForceCoefficient.IsEnabled = section1;
            _WAnalysisUserControl.btnAP_ForceCoefficient.IsEnabled = section1;
            _WAnalysisUserControl.txtAP_PressureCoefficient.IsEnabled = section2;
            _WAnalysisUserControl.btnAP_PressureCoefficient.IsEnabled = section2;
        }

        /// <summary>
        /// Clamps the shared position to the list, then shows the selected entry's text.
        /// </summary>
        private static void AP_ForcePressureCoefficientSelectionChanged(ListBox lstAPForcePressure, TextBox selectedText)
        {
            // A position of -1, or one at or past the item count, resets both the list and
            // iAP_FPC_SelectedIndex to 0. For example, a stored 3 against a one-entry list becomes
            // 0, while a stored 1 against a three-entry list is kept.
            if (iAP_FPC_SelectedIndex >= lstAPForcePressure.Items.Count || iAP_FPC_SelectedIndex == -1)
            {
                lstAPForcePressure.SelectedIndex = 0;
                iAP_FPC_SelectedIndex = 0;
            }
            else 
            {
                lstAPForcePressure.SelectedIndex = iAP_FPC_SelectedIndex;
            }
            // Convert.ToString turns a null SelectedItem, as with an empty list, into an empty
            // string, so the box is cleared rather than throwing.
            selectedText.Text = Convert.ToString(lstAPForcePressure.SelectedItem);
        }

        /// <summary>
        /// Checks, enables and disables gust categories, then sets the building boxes. The box
        /// state follows selIndex, not the category that ends up checked.
        /// </summary>
        private static void Update_AP_GustFactorOptions(int selIndex, Nullable<int>[] enableIndex, Nullable<int>[] disableIndex)
        {
            int iGFCIndex = GetRadioButtonGroupSelectedIndex(AP_GF_optGustEffectFactorCategory);
            // The selIndex category is checked only when selIndex > 1 or the current category is
            // above 1. For example, selIndex 0 with current category 1 keeps 1, selIndex 0 with
            // current category 2 moves to 0, and selIndex 3 is checked in every case.
            if (selIndex > 1 || iGFCIndex > 1)
            {
                AP_GF_optGustEffectFactorCategory[selIndex].IsChecked = true;
            }
            // Each entry must be non-null and a valid position in the four-button array; .Value
            // throws on null, and an out-of-range position throws IndexOutOfRangeException.
            for (int index = 0; index < enableIndex.Length; index++)
            {
                AP_GF_optGustEffectFactorCategory[enableIndex[index].Value].IsEnabled = true;
            }
            for (int index = 0; index < disableIndex.Length; index++)
            {
                AP_GF_optGustEffectFactorCategory[disableIndex[index].Value].IsEnabled = false;
            }

            // Cases 0 and 3 leave only height enabled, case 1 adds width and depth, case 2 enables
            // all five boxes, and case 4 matches case 0. Box states are set from selIndex even
            // when the checked category differs.
            switch (selIndex)
            {
                //Buildings
                case 0:
                //Structural Element
                case 3:
                    AP_BS_txtHeight.IsEnabled = true;
                    AP_BS_txtWidth.IsEnabled = false;
                    AP_BS_txtDepth.IsEnabled = false;
                    AP_BS_txtNaturalFrequency.IsEnabled = false;
                    AP_BS_txtDampingRatio.IsEnabled = false;
                    break;

                //Rigid Structures
                case 1:
                    AP_BS_txtHeight.IsEnabled = true;
                    AP_BS_txtWidth.IsEnabled = true;
                    AP_BS_txtDepth.IsEnabled = true;
                    AP_BS_txtNaturalFrequency.IsEnabled = false;
                    AP_BS_txtDampingRatio.IsEnabled = false;
                    break;

                //Flexible Structures
                case 2:
                    AP_BS_txtHeight.IsEnabled = true;
                    AP_BS_txtWidth.IsEnabled = true;
                    AP_BS_txtDepth.IsEnabled = true;
                    AP_BS_txtNaturalFrequency.IsEnabled = true;
                    AP_BS_txtDampingRatio.IsEnabled = true;
                    break;

                //Special Case Structures
                case 4:
                    AP_BS_txtHeight.IsEnabled = true;
                    AP_BS_txtWidth.IsEnabled = false;
                    AP_BS_txtDepth.IsEnabled = false;
                    AP_BS_txtNaturalFrequency.IsEnabled = false;
                    AP_BS_txtDampingRatio.IsEnabled = false;
                    break;
            }
        }
        
        #endregion

    }

}
