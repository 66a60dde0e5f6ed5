/*
 * WPF validation rule that passes any value Convert.ToSingle accepts, including null, which
 * converts to 0. Any other value fails with a message built from the conversion error.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace WindAnalysis.WAnalysis
{
    internal class ValidateGridHrmDimField : ValidationRule
    {
        public ValidateGridHrmDimField() { }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            try
            {
                Convert.ToSingle(value);
            }
            catch (Exception e)
            {
                return new ValidationResult(false, "Illegal characters or " + e.Message);
            }
            return new ValidationResult(true, null);
        }
    }
}
