/*
 * Implements IInteractionManager for the tests, answering each question from a public field that a
 * test sets beforehand. Open, schema and style questions reuse one field each, and save-location
 * questions take paths from a queue one at a time. Errors, the names of the yes/no questions
 * asked, and the last transformed file path are kept so that asserts can inspect them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Seldenor.XmlEditor.Presentation;

namespace Seldenor.XmlEditor.Tests
{
    /// <summary>
    /// Answers the program's questions as a test sets them, and records what it was shown.
    /// A null file name answers Cancel.
    /// </summary>
    public class ScriptedInteraction : IInteractionManager
    {
        /// <summary>
        /// Each field answers every question of its kind until a test changes it.
        /// </summary>
        public string FileToOpen, SchemaFile, StyleFile;
        /// <summary>
        /// Each save-location question dequeues one path, and an empty queue answers Cancel, so a
        /// save that should not ask fails its test.
        /// </summary>
        public Queue<string> FilesToSave = new Queue<string>();
        /// <summary>
        /// Starts as Cancel, so an unexpected save question does not save anything.
        /// </summary>
        public DialogResult SaveDocumentAnswer = DialogResult.Cancel;
        public bool SaveFilesOnClose, CancelClosing;
        public readonly List<string> Errors = new List<string>();
        /// <summary>
        /// Only the three yes/no questions are recorded, in the order they were asked.
        /// </summary>
        public readonly List<string> Questions = new List<string>();
        public string TransformedFile;

        public DialogResult AskIfSaveDocument()
        {
            Questions.Add("AskIfSaveDocument");
            return SaveDocumentAnswer;
        }

        public void ShowError(string errorMessage)
        {
            Errors.Add(errorMessage);
        }

        public bool AskWhereToSaveFile(ref string fileName)
        {
            return Answer(FilesToSave.Count > 0 ? FilesToSave.Dequeue() : null, ref fileName);
        }

        public bool AskFromWhereOpenFile(ref string fileName)
        {
            return Answer(FileToOpen, ref fileName);
        }

        public bool AskForSchemaFile(ref string fileName)
        {
            return Answer(SchemaFile, ref fileName);
        }

        public bool AskForStyleFile(ref string fileName)
        {
            return Answer(StyleFile, ref fileName);
        }

        public bool AskIfSaveFilesOnClose()
        {
            Questions.Add("AskIfSaveFilesOnClose");
            return SaveFilesOnClose;
        }

        public bool AskIfCancelClosing()
        {
            Questions.Add("AskIfCancelClosing");
            return CancelClosing;
        }

        public void ShowTrasformedDocument(string trasformedFilePath)
        {
            TransformedFile = trasformedFilePath;
        }

        private static bool Answer(string answer, ref string fileName)
        {
            // On Cancel, fileName keeps whatever value the caller passed in.
            if (answer == null) return false;
            fileName = answer;
            return true;
        }
    }
}
