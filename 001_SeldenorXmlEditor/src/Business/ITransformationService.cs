/*
 * Contract for applying the stylesheet at a path to XML text and reporting the outcome.
 */
using Seldenor.XmlEditor.Model;

namespace Seldenor.XmlEditor.Business
{
    public interface ITransformationService
    {
        IOperationResult Transform(string xmlString, string xmlStylePath);
    }
}
