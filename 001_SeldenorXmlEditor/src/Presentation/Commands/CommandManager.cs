using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Seldenor.XmlEditor.Presentation.Commands
{
    /// <summary>
    /// Holds the bindings of commands to the items that trigger them, and refreshes the bound
    /// commands each time the application goes idle.
    /// </summary>
    public class CommandManager
    {
        private static readonly CommandManager instance = new CommandManager();

        private CommandManager()
        {
            Bindings = new CommandBindingCollection();
            Application.Idle += OnIdle;
        }

        public static CommandManager Instance
        {
            get { return instance; }
        }

        public CommandBindingCollection Bindings { get; private set; }

        private void OnIdle(object sender, EventArgs e)
        {
            // A command bound to several items is asked once.
            foreach (var command in Bindings.Select(b => b.Command).Distinct().ToArray())
            {
                command.Refresh();
            }
        }
    }

    public class CommandBindingCollection : List<ICommandBinding>
    {
        /// <summary>
        /// A click on the trigger, a <see cref="ToolStripItem"/>, invokes the command, and the
        /// trigger is enabled as the command is.
        /// </summary>
        public ICommandBinding Add(ICommand command, object trigger)
        {
            var binding = new ToolStripItemBinding(command, (ToolStripItem)trigger, this);
            Add(binding);
            return binding;
        }
    }

    public class ToolStripItemBinding : ICommandBinding
    {
        private readonly ToolStripItem item;
        private readonly CommandBindingCollection bindings;

        public ToolStripItemBinding(ICommand command, ToolStripItem item, CommandBindingCollection bindings)
        {
            Command = command;
            this.item = item;
            this.bindings = bindings;
            item.Enabled = command.IsEnabled;
            item.Click += OnClick;
            command.PropertyChanged += OnCommandPropertyChanged;
        }

        public ICommand Command { get; private set; }

        public object Trigger
        {
            get { return item; }
        }

        public void Unbind()
        {
            item.Click -= OnClick;
            Command.PropertyChanged -= OnCommandPropertyChanged;
            bindings.Remove(this);
        }

        private void OnClick(object sender, EventArgs e)
        {
            Command.Invoke();
        }

        private void OnCommandPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsEnabled") item.Enabled = Command.IsEnabled;
        }
    }
}
