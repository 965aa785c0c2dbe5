using System;

namespace Seldenor.XmlEditor.Business
{
    /// <summary>
    /// Raised when a certain parameter does not pass the validation.
    /// </summary>
    public class ValidationException : Exception
    {
        /// <summary>
        /// Constructs a new ValidationException instance with the indicated args and format.
        /// </summary>
        /// <param name="format">
        /// A composite format string.
        /// </param>
        /// <param name="args">
        /// An object array that contains zero or more objects to format.
        /// </param>
        public ValidationException(string format, params object[] args)
            : base(string.Format(format, args))
        { }
    }
}
