/*
 * Contract for checking XML text, either alone or against a schema file path.
 */
using Seldenor.XmlEditor.Model;

namespace Seldenor.XmlEditor.Business
{
    public interface IValidationService
    {
        IOperationResult Validate(string xmlString);

        IOperationResult Validate(string xmlString, string xmlSchemaPath);
    }
}
