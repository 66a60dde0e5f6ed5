/*
 * Provides one shared, lazily created object whose LoadDefault asks the global document to reset
 * itself to its default values, throwing any failure on to the caller.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Drawing.Imaging;
using System.Windows.Markup;

using WindAnalysis.Report;
using WindAnalysis.Report.JobInformation;



using Microsoft.Reporting.WinForms;
using Microsoft.Win32;

using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Permissions;
 

using Microsoft.VisualBasic ;

namespace WindAnalysis.WAnalysis
{
    class WAnalysisStartupDefault
    {
     
       
        #region Instance
        private static WAnalysisStartupDefault _waStartupDefault;
        /// <summary>
        /// The object is created on first access. Later reads return that same object until
        /// SetInstance replaces it.
        /// </summary>
        public static WAnalysisStartupDefault Instance
        {
            get
            {
                if (_waStartupDefault == null)
                {                 
                       _waStartupDefault = new WAnalysisStartupDefault();  
                }
                return _waStartupDefault;
            }
          
        }
        /// <summary>
        /// This setter-only property is private, so only this class can swap or clear the shared
        /// object. A cleared object is recreated on the next Instance read.
        /// </summary>
        private static WAnalysisStartupDefault SetInstance
        {
            set
            {
                _waStartupDefault = value;
            }
        }
        #endregion


        #region Function to Load Default Values
        public void LoadDefault()
        {
            try
            {
                GlobalData._WAnalysisDocument.LoadDefaultValues();
            }
            catch (Exception ex)
            {

                throw ex;

            }
        }
        #endregion

    }
  
}
