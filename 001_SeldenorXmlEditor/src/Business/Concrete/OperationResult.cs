
namespace Seldenor.XmlEditor.Business.Concrete
{
    /// <summary>
    /// Used to give a result out of a non-functional method.
    /// </summary>
    public class OperationResult : IOperationResult
    {
        /// <summary>
        /// Indicates whether or not the operation ended without errors.
        /// </summary>
        public bool Succeeded { get; set; }

        /// <summary>
        /// If the operation did not end without errors, will specify the type of error encountered.
        /// </summary>
        public string Message { get; set; }
    }
}
