using System;

namespace WindAnalysis.ExceptionHandler
{
    /// <summary>
    /// An input that is missing or not a number; its message is shown to the user.
    /// </summary>
    public class ErrorCustomException : Exception
    {
        public ErrorCustomException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// An input outside the range that the standard allows; its message is shown to the user.
    /// </summary>
    public class RangeErrorCustomException : Exception
    {
        public RangeErrorCustomException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A condition that the user is warned of; its message is shown as a warning.
    /// </summary>
    public class WarningCustomException : Exception
    {
        public WarningCustomException(string message) : base(message)
        {
        }
    }
}
