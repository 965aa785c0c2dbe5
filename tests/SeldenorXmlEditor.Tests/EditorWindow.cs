using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Seldenor.XmlEditor.Business.Concrete;
using Seldenor.XmlEditor.Presentation.Presenters;
using Seldenor.XmlEditor.Presentation.Views;

namespace Seldenor.XmlEditor.Tests
{
    /// <summary>
    /// The main window and its presenter joined as the Bootstrapper joins them, with scripted
    /// answers to the dialogs, shown on the screen.
    /// </summary>
    public abstract class EditorWindow : TempFolder
    {
        protected readonly ScriptedInteraction Interaction = new ScriptedInteraction();
        protected readonly MasterPresenter Presenter;
        private MasterView view;

        protected EditorWindow()
        {
            Presenter = new MasterPresenter(new DocumentPresenterFactory(new DocumentService()),
                new ValidationService(), new TransformationService(), Interaction);
        }

        protected MasterView View
        {
            get
            {
                if (view == null)
                {
                    view = new MasterView(Presenter);
                    view.Show();
                    Application.DoEvents();
                }
                return view;
            }
        }

        protected TreeView Tree
        {
            get { return Field<TreeView>("documentTree"); }
        }

        internal XmlTextEditor Editor
        {
            get { return Field<DocumentView>("documentView").Editor; }
        }

        protected string Details
        {
            get { return Field<DocumentDetailsView>("documentDetailsView").Controls["details"].Text; }
        }

        protected string[] NodeTexts
        {
            get { return Tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray(); }
        }

        /// <summary>
        /// Lets the commands refresh, as when the application goes idle, and tells whether the
        /// item is enabled.
        /// </summary>
        protected bool IsEnabled(string item)
        {
            var trigger = Field<ToolStripItem>(item);
            Application.RaiseIdle(EventArgs.Empty);
            return trigger.Enabled;
        }

        protected void Click(string item)
        {
            IsEnabled(item);
            Field<ToolStripItem>(item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// A user's edit: the whole text is selected and the new text typed over it.
        /// </summary>
        protected void Type(string text)
        {
            Editor.TextArea.SelectAll();
            Editor.TextArea.SelectedText = text;
        }

        protected T Field<T>(string name)
        {
            return Field<T>(View, name);
        }

        protected static T Field<T>(MasterView window, string name)
        {
            return (T)typeof(MasterView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        }

        public override void Dispose()
        {
            if (view != null) view.Dispose();
            base.Dispose();
        }
    }
}
