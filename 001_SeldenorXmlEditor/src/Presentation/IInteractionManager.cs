/*
 * User prompts for the presenters: saving, picking files, errors, close confirmation and showing
 * transformed output. Each file prompt takes the path by ref and returns a bool.
 */
using System.Windows.Forms;

namespace Seldenor.XmlEditor.Presentation
{
    public delegate bool CanExecute();
    public delegate void Execute();

    public interface IInteractionManager
    {
        /// <summary>
        /// DialogResult can carry a third answer such as Cancel, which the bool-returning prompts
        /// cannot.
        /// </summary>
        DialogResult AskIfSaveDocument();

        void ShowError(string errorMessage);

        bool AskWhereToSaveFile(ref string fileName);

        bool AskFromWhereOpenFile(ref string fileName);

        bool AskForSchemaFile(ref string fileName);

        bool AskForStyleFile(ref string fileName);

        bool AskIfSaveFilesOnClose();

        bool AskIfCancelClosing();

        void ShowTrasformedDocument(string trasformedFilePath);
    }
}
