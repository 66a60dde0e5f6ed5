/*
 * Builds the internal-pressure-coefficient rows for a sub-report from the shared GlobalData report
 * state. The builder reads the enclosure classification and five coefficient values, formats each
 * number to two decimals, and wraps them in one row object inside a new list. The row type only
 * stores the strings it is given and exposes them through getters, so a row cannot change after it
 * is built.
 */
using System;
using System.Collections.Generic;
using WindAnalysis.WAnalysis;

namespace WindAnalysis.Report.FigInternal_Pressure
{
    class FigInternal_Pressure
    {
        /// <summary>
        /// Returns a list with exactly one row, or null if any read or format step throws. The
        /// exception is not passed on, so callers must handle a null result.
        /// </summary>
        public List<FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields> GetFigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields()
        {
            var oList = new List<FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields>();
            try
            {
                
                // The enclosure classification goes in as it is, while each number is formatted
                // with N2. For example, an Ri of 0.8 is stored as 0.80 and a GcpiMinus of -0.555
                // is rounded to two decimals.
                oList.Add(new FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields(GlobalData._GlobalReportAP.EnclosureClassification, GlobalData._GlobalReportAP.GcpiPlus.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus.ToString("N2"), GlobalData._GlobalReportAP.Ri.ToString("N2"),
                                                                                   GlobalData._GlobalReportAP.GcpiPlus1.ToString("N2"), GlobalData._GlobalReportAP.GcpiMinus1.ToString("N2")));
                return oList;

            }
            catch
            {
                return null;
            }
        }
    }

    public class FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields
    {
        private String _enclosureClassification;
        private String _gCpiPlus;
        private String _gCpiMinus;
        private String _ri;
        private String _gCpiPlus1;
        private String _gCpiMinus1; 
        

        public String EnclosureClassification
        {
            get { return _enclosureClassification; }
        }

        public String GCpiPlus
        {
            get { return _gCpiPlus; }
        }

        public String GCpiMinus
        {
            get { return _gCpiMinus; }
        }

        public String Ri
        {
            get { return _ri; }
        }

        public String GCpiPlus1
        {
            get { return _gCpiPlus1; }
        }

        public String GCpiMinus1
        {
            get { return _gCpiMinus1; }
        }

        /// <summary>
        /// Stores the arguments in the builder's call order: classification first, then the
        /// positive and negative pair, Ri, and the second pair. No argument is checked for null or
        /// format.
        /// </summary>
        public FigInternal_Pressure_SubReport_InternalPressureCoefficient_Fields(String sEnclosureClassification, String sGCpiPlus, String sGCpiMinus, String sRi, String sGCpiPlus1, String sGCpiMinus1)
        {
            this._enclosureClassification = sEnclosureClassification;
            this._gCpiPlus = sGCpiPlus;
            this._gCpiMinus = sGCpiMinus;
            this._ri = sRi;
            this._gCpiPlus1 = sGCpiPlus1;
            this._gCpiMinus1 = sGCpiMinus1;
        }
    }
}
