/*
 * The outcome of a service call: whether it succeeded, plus a message.
 */
namespace Seldenor.XmlEditor.Business
{
    public interface IOperationResult
    {
        bool Succeeded { get; }

        string Message { get; }
    }
}
