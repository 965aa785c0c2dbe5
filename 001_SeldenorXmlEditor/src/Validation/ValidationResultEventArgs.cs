using System;

namespace Seldenor.XmlEditor.Validation
{
    /// <summary>
    /// Defines an EventArgs descendant that captures information about the
    /// validation result.
    /// </summary>
    public class ValidationResultEventArgs : EventArgs
    {
        /// <summary>
        /// Public constructor.
        /// </summary>
        public ValidationResultEventArgs(Boolean isValid, String message)
        {
            // The arguments are fixed at construction; the setters are private, so handlers cannot
            // change the result.
            IsValid = isValid;
            Message = message;
        }

        #region Properties

        /// <summary>
        /// The text describing the validation result; it is not checked for null and may be empty.
        /// </summary>
        public String Message
        {
            get { return _message; }
            private set { _message = value; }
        }

        public Boolean IsValid
        {
            get { return _isValid; }
            private set { _isValid = value; }
        }

        private Boolean _isValid;
        private String _message;
        #endregion Properties
    }
}
