/*
 * WPF validation rule that requires the value to convert to a float within Min to Max inclusive; a
 * conversion error reports its message, while a range failure carries no error text.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace WindAnalysis.WAnalysis
{
    internal class ValidateSliderTextbox : ValidationRule
    {
        private int _min;
        private int _max;
        public ValidateSliderTextbox() { }
        public int Min
        {
            get { return _min; }
            set { _min = value; }
        }
        public int Max
        {
            get { return _max; }
            set { _max = value; }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            float iVal = 0;
            try
            {
                iVal = Convert.ToSingle(value);
            }
            catch (Exception e)
            {
                return new ValidationResult(false, "Illegal characters or " + e.Message);
            }
            // Both bounds default to 0, so unless they are set only 0 passes. With Min 0 and Max
            // 100, 100 passes and 100.5 fails.
            if ((iVal < Min) || (iVal > Max))
            {
                return new ValidationResult(false, null);
            }
            else
            {
                return new ValidationResult(true, null);
            }
        }

    }
}
