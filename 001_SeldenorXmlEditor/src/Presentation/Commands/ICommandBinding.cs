/*
 * Links a command to the object that triggers it, and the link can be removed.
 */
namespace Seldenor.XmlEditor.Presentation.Commands
{
    public interface ICommandBinding
    {
        ICommand Command { get; }

        object Trigger { get; }

        void Unbind();
    }
}
