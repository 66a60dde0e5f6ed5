/*
 * Attaches handlers to radio-button arrays and other controls held in GlobalData, so that changing
 * an analysis option recomputes the settings that depend on it. The constructor calls
 * AddEventsToControls at once, so those arrays and _WAnalysisUserControl must already exist. Each
 * call adds the handlers again: building a second instance makes every handler run twice per
 * event. Every handler does nothing until GlobalData.bIsControlLoaded is true. Most handlers
 * report a WarningCustomException in a warning box and other exceptions in an error box instead of
 * letting them escape the event.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WindAnalysis.WAnalysis
{
    public class GlobalEvents
    {
        public bool StartOptValue = false;
        public string StartingValue = "";

        public GlobalEvents()
        {
            try
            {
                AddEventsToControls();
            }
            catch (Exception AnyExp)
            {
                throw AnyExp;
            }
        }

        #region Assign Events to any control

        /// <summary>
        /// A warning from Update_AP_DesignEquation skips Update_AP_InternalPressureCoefficients.
        /// The warning is shown, and the list reload and building-option update below still run.
        /// </summary>
        private void DE_optAPSysTyp_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GlobalData.bIsControlLoaded)
                {
                    try
                    {
                        GlobalData.Update_AP_DesignEquation();
                        GlobalData.Update_AP_InternalPressureCoefficients();
                    }
                    catch (WindAnalysis.ExceptionHandler.WarningCustomException wce)
                    {
                        MessageBox.Show(wce.Message, WindAnalysis.Properties.Resources.capWarning, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }

                    // This sits outside the inner try, so it runs both after a warning and after a
                    // successful update.
                    GlobalData.LoadForcePressureCoefficientsListItems();
                    GlobalData.Update_AP_BuildingStructureOptions();
                }
            }
            catch (Exception AnyExp)
            {
                MessageBox.Show(AnyExp.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }

        }

        /// <summary>
        /// Same sequence as the system-type handler, except that internal pressure coefficients are
        /// not recomputed.
        /// </summary>
        private void DE_optAPStructTyp_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GlobalData.bIsControlLoaded)
                {
                    try
                    {
                        GlobalData.Update_AP_DesignEquation();
                    }
                    catch (WindAnalysis.ExceptionHandler.WarningCustomException wce)
                    {
                        MessageBox.Show(wce.Message, WindAnalysis.Properties.Resources.capWarning, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }

                    GlobalData.LoadForcePressureCoefficientsListItems();
                    GlobalData.Update_AP_BuildingStructureOptions();
                    
                }
            }
            catch (Exception AnyExp)
            {
                MessageBox.Show(AnyExp.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Here warnings are caught at the outer level, so a warning ends the update and shows a
        /// warning box.
        /// </summary>
        private static void AP_GF_optGustEffectFactorCategory_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GlobalData.bIsControlLoaded)
                {
                    GlobalData.Update_AP_BuildingStructureOptions();
                }
            }
            catch (WindAnalysis.ExceptionHandler.WarningCustomException wce)
            {
                MessageBox.Show(wce.Message, WindAnalysis.Properties.Resources.capWarning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception AnyExp)
            {
                MessageBox.Show(AnyExp.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private static void AP_TG_Topography_Checked(object sender, RoutedEventArgs e)
        {

            try
            {
                if (GlobalData.bIsControlLoaded)
                {
                    GlobalData.Update_AP_Topography();
                }
            }
            catch (WindAnalysis.ExceptionHandler.WarningCustomException wce)
            {
                MessageBox.Show(wce.Message, WindAnalysis.Properties.Resources.capWarning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception AnyExp)
            {
                MessageBox.Show(AnyExp.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private static void SP_TG_optHillEscarpmentType_Checked(object sender, RoutedEventArgs e)
        {

            try
            {
                if (GlobalData.bIsControlLoaded)
                {
                    GlobalData.Update_SP_Topography();
                }
            }
            catch (WindAnalysis.ExceptionHandler.WarningCustomException wce)
            {
                MessageBox.Show(wce.Message, WindAnalysis.Properties.Resources.capWarning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception AnyExp)
            {
                MessageBox.Show(AnyExp.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Shared by the enclosure-classification and reduction-factor option arrays; both
        /// recompute the internal pressure coefficients.
        /// </summary>
        private static void AP_TG_optEnclosureClassification_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GlobalData.bIsControlLoaded)
                {
                    GlobalData.Update_AP_InternalPressureCoefficients();
                }
            }
            catch (WindAnalysis.ExceptionHandler.WarningCustomException wce)
            {
                MessageBox.Show(wce.Message, WindAnalysis.Properties.Resources.capWarning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception AnyExp)
            {
                MessageBox.Show(AnyExp.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private static void SP_DE_optMainWindAndComponent_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GlobalData.bIsControlLoaded)
                {
                    GlobalData.Update_SP_ForcePressureCoefficients();
                }
            }
            catch (WindAnalysis.ExceptionHandler.WarningCustomException wce)
            {
                MessageBox.Show(wce.Message, WindAnalysis.Properties.Resources.capWarning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception AnyExp)
            {
                MessageBox.Show(AnyExp.Message, WindAnalysis.Properties.Resources.capError1, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Any exception from the update is dropped without a message.
        /// </summary>
        private static void lstAP_ForceCoefficient_SelectionChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GlobalData.bIsControlLoaded)
                {
                    GlobalData.Update_AP_BuildingStructureOptions();
                }
            }
            catch { }
        }

        private static void AP_WD_txtElevation_TextChanged(object sender, RoutedEventArgs e)
        {
            if (GlobalData.bIsControlLoaded)
            {
                float elevation;
                // Text that does not parse, such as an empty box, is treated as elevation 0.
                // Parsing uses the current culture.
                if (!float.TryParse(GlobalData.AP_WD_txtElevation.Text, out elevation))
                {
                    elevation = 0;
                }
                GlobalData._GlobalReportAP.GetAirDensity(elevation);
                // The air density computed from the elevation is passed to GetConstant.
                GlobalData._GlobalReportAP.GetConstant(GlobalData._GlobalReportAP.GetAirDensity(elevation));
            }
        }

        #endregion

        #region ADD EVENTS TO CONTROLS

        public void AddEventsToControls()
        {

            // Handlers named as Checked handlers are attached to Click. They run when the user
            // clicks a button, including one that is already selected, but not when code sets
            // IsChecked.
            for (short i = 0; i < GlobalData.AP_DE_optSysTyp.Length; i++)
            {
                GlobalData.AP_DE_optSysTyp[i].Click += new RoutedEventHandler(DE_optAPSysTyp_Checked);
            }

            for (short i = 0; i < GlobalData.AP_DE_optStrTyp.Length; i++)
            {
                GlobalData.AP_DE_optStrTyp[i].Click += new RoutedEventHandler(DE_optAPStructTyp_Checked);
            }

            for (short i = 0; i < GlobalData.AP_GF_optGustEffectFactorCategory.Length; i++)
            {
                GlobalData.AP_GF_optGustEffectFactorCategory[i].Click += new RoutedEventHandler(AP_GF_optGustEffectFactorCategory_Checked);
            }

            for (short i = 0; i < GlobalData.AP_TG_optHillEscarpmentType.Length; i++)
            {
                GlobalData.AP_TG_optHillEscarpmentType[i].Click += new RoutedEventHandler(AP_TG_Topography_Checked);
            }

            for (short i = 0; i < GlobalData.SP_TG_optHillEscarpmentType.Length; i++)
            {
                GlobalData.SP_TG_optHillEscarpmentType[i].Click += new RoutedEventHandler(SP_TG_optHillEscarpmentType_Checked);
            }

            for (short i = 0; i < GlobalData.AP_IPC_optEnclosureClassification.Length; i++)
            {
                GlobalData.AP_IPC_optEnclosureClassification[i].Click += new RoutedEventHandler(AP_TG_optEnclosureClassification_Checked);
            }

            // Reduction-factor options are routed to the enclosure handler, so both arrays trigger
            // the same recalculation.
            for (short i = 0; i < GlobalData.AP_IPC_optReductionFactor.Length; i++)
            {
                GlobalData.AP_IPC_optReductionFactor[i].Click += new RoutedEventHandler(AP_TG_optEnclosureClassification_Checked);
            }

            for (short i = 0; i < GlobalData.SP_DE_optMainWindAndComponent.Length; i++)
            {
                GlobalData.SP_DE_optMainWindAndComponent[i].Click += new RoutedEventHandler(SP_DE_optMainWindAndComponent_Checked);
            }

            // A method taking RoutedEventArgs fits SelectionChangedEventHandler through delegate
            // contravariance, because SelectionChangedEventArgs derives from RoutedEventArgs.
            GlobalData._WAnalysisUserControl.lstAP_ForceCoefficient.SelectionChanged += new SelectionChangedEventHandler(lstAP_ForceCoefficient_SelectionChanged);

            // Recomputes air density on every text change, including partial input while typing.
            GlobalData.AP_WD_txtElevation.TextChanged += AP_WD_txtElevation_TextChanged;

        }

        #endregion
    }
}
