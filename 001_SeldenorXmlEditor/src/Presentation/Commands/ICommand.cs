/*
 * A named action that can be invoked and whose enabled state can be refreshed, with
 * property-change notification.
 */
using System.ComponentModel;

namespace Seldenor.XmlEditor.Presentation.Commands
{
    public interface ICommand : INotifyPropertyChanged
    {
        string Name { get; }

        bool IsEnabled { get; }

        void Invoke();

        void Refresh();
    }
}
