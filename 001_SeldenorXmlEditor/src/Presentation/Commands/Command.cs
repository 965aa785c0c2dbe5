using System.ComponentModel;

namespace Seldenor.XmlEditor.Presentation.Commands
{
    /// <summary>
    /// A command made of a name and the delegates that run it and tell whether it can run.
    /// IsEnabled holds the last answer of CanExecute; Refresh asks again.
    /// </summary>
    public class Command : ICommand
    {
        private readonly Execute execute;
        private readonly CanExecute canExecute;
        private bool isEnabled;

        public Command(string name, Execute execute, CanExecute canExecute)
        {
            Name = name;
            this.execute = execute;
            this.canExecute = canExecute;
            isEnabled = canExecute();
        }

        public string Name { get; private set; }

        public bool IsEnabled
        {
            get { return isEnabled; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs the command only when it can run now, whatever IsEnabled last said.
        /// </summary>
        public void Invoke()
        {
            if (canExecute()) execute();
        }

        public void Refresh()
        {
            bool enabled = canExecute();
            if (enabled == isEnabled) return;

            isEnabled = enabled;
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs("IsEnabled"));
        }
    }
}
