/*
 * Implements the user prompts with modal message boxes and common file dialogs that all share one
 * caption. Each file question builds a fresh dialog and seeds it with the caller's name. The
 * chosen path is written back through the ref parameter only when the user confirms. The
 * transformed output opens in a separate, non-modal window that hosts a browser control.
 */
using System.Windows.Forms;

namespace Seldenor.XmlEditor.Presentation
{
    /// <summary>
    /// Asks the user through message boxes and file dialogs.
    /// </summary>
    public class InteractionManager : IInteractionManager
    {
        private const string Caption = "Seldenor's XML Editor";
        /// <summary>
        /// Appended to every file filter, so each dialog also offers all files; the leading bar
        /// joins it to the type-specific filter.
        /// </summary>
        private const string AllFiles = "|All files (*.*)|*.*";

        public DialogResult AskIfSaveDocument()
        {
            // Returns the raw answer so the caller can tell Yes, No and Cancel apart, whereas the
            // other questions map Yes to true.
            return MessageBox.Show("The document has been modified, would you save it?", Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public void ShowError(string errorMessage)
        {
            MessageBox.Show(errorMessage, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public bool AskWhereToSaveFile(ref string fileName)
        {
            return AskForFile(new SaveFileDialog(), "XML files (*.xml)|*.xml", ref fileName);
        }

        public bool AskFromWhereOpenFile(ref string fileName)
        {
            return AskForFile(new OpenFileDialog(), "XML files (*.xml)|*.xml", ref fileName);
        }

        public bool AskForSchemaFile(ref string fileName)
        {
            return AskForFile(new OpenFileDialog(), "XSD schemas (*.xsd)|*.xsd", ref fileName);
        }

        public bool AskForStyleFile(ref string fileName)
        {
            return AskForFile(new OpenFileDialog(), "XSLT style sheets (*.xsl;*.xslt)|*.xsl;*.xslt", ref fileName);
        }

        public bool AskIfSaveFilesOnClose()
        {
            return MessageBox.Show("Some documents have been modified, would you save them?", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public bool AskIfCancelClosing()
        {
            return MessageBox.Show("A document has not been saved, would you stay in the editor?", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Shows the output file in a browser window, as the XSLT tab of the older main form did.
        /// </summary>
        public void ShowTrasformedDocument(string trasformedFilePath)
        {
            var browser = new WebBrowser { Dock = DockStyle.Fill };
            var window = new Form { Text = trasformedFilePath, Width = 640, Height = 480 };
            window.Controls.Add(browser);
            window.Show();
            // Show returns at once and navigation runs in the background, so the editor stays
            // usable while the page loads.
            browser.Navigate(trasformedFilePath);
        }

        private static bool AskForFile(FileDialog dialog, string filter, ref string fileName)
        {
            // The using disposes the dialog however the user answers; on Cancel, fileName keeps
            // the value it came in with.
            using (dialog)
            {
                dialog.Filter = filter + AllFiles;
                dialog.FileName = fileName;
                if (dialog.ShowDialog() != DialogResult.OK) return false;

                fileName = dialog.FileName;
                return true;
            }
        }
    }
}
