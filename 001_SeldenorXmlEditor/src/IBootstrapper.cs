/*
 * Contract for starting the application from command-line arguments.
 */
namespace Seldenor.XmlEditor
{
    public interface IBootstrapper
    {
        void Boot(params string[] args);
    }
}
