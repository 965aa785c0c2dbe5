/*
 * Each call makes a fresh XmlValidator, so no log carries over from one validation to the next,
 * and wraps its verdict in an operation result, with or without a schema path.
 */
namespace Seldenor.XmlEditor.Business.Concrete
{
    /// <summary>
    /// Validates through <see cref="XmlValidator"/>; the result's Message is the validator's log.
    /// </summary>
    public class ValidationService : IValidationService
    {
        public IOperationResult Validate(string xmlString)
        {
            var validator = new XmlValidator();
            bool succeeded = validator.Validate(xmlString);
            // Message is set on success too, so callers get the log whichever way the check goes.
            return new OperationResult { Succeeded = succeeded, Message = validator.ValidationResult };
        }

        public IOperationResult Validate(string xmlString, string xmlSchemaPath)
        {
            var validator = new XmlValidator();
            bool succeeded = validator.Validate(xmlString, xmlSchemaPath);
            return new OperationResult { Succeeded = succeeded, Message = validator.ValidationResult };
        }
    }
}
