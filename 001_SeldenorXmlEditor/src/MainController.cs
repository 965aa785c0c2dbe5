/*
 * Drives the single-document form. Each user action works on the shared DocumentDescriptor
 * instance, every file choice goes through the interaction manager, and outcomes reach the form as
 * one of four events. Picking a schema opens it and then validates at once, so the current text is
 * checked against the new schema straight away. Open and Transform report failures through the
 * interaction manager; Save, SaveAs, LoadSchema and LoadStyle catch nothing.
 */
using System;
using Seldenor.XmlEditor.Business;
using Seldenor.XmlEditor.Model;
using Seldenor.XmlEditor.Presentation;

namespace Seldenor.XmlEditor
{
    /// <summary>
    /// Controller of the older single-document <see cref="MainForm"/>: it works on the one
    /// <see cref="DocumentDescriptor"/>, asks the user through the interaction manager and
    /// validates and transforms through the same services as the program.
    /// </summary>
    public class MainController
    {
        private readonly IValidationService validationService;
        private readonly ITransformationService transformationService;
        private readonly IInteractionManager interactionManager;

        public MainController(IValidationService validationService, ITransformationService transformationService, IInteractionManager interactionManager)
        {
            this.validationService = validationService;
            this.transformationService = transformationService;
            this.interactionManager = interactionManager;
        }

        /// <summary>
        /// Every controller reads the one descriptor through its static Instance; the controller
        /// holds no document of its own.
        /// </summary>
        public DocumentDescriptor Document
        {
            get { return DocumentDescriptor.Instance; }
        }

        public event EventHandler NewDocument;

        public event EventHandler OpenDocument;

        public event EventHandler<ValidationResultEventArgs> ValidateDocument;

        public event EventHandler<TransformationResultEventArgs> TransformDocument;

        public void New()
        {
            Document.New();
            Raise(NewDocument, EventArgs.Empty);
        }

        public void Open()
        {
            string fileName = string.Empty;
            // The dialog starts with an empty name; if the user cancels, the document stays and no
            // event is raised.
            if (interactionManager.AskFromWhereOpenFile(ref fileName))
            {
                Open(fileName);
            }
        }

        /// <summary>
        /// A file that cannot be read is reported, and the open document stays.
        /// </summary>
        public void Open(string fileName)
        {
            try
            {
                Document.Open(fileName);
            }
            catch (Exception ex)
            {
                interactionManager.ShowError(ex.Message);
                return;
            }
            // Reached only when the open succeeded, so listeners refresh only for a loaded file.
            Raise(OpenDocument, EventArgs.Empty);
        }

        public void Save()
        {
            // A document that already has a file is written back to it without a dialog; one never
            // saved goes through SaveAs.
            if (Document.IsPersistent)
            {
                Document.Save(Document.FullPath);
            }
            else
            {
                SaveAs();
            }
        }

        public void SaveAs()
        {
            // The save dialog is seeded with the document's current name.
            string fileName = Document.Name;
            if (interactionManager.AskWhereToSaveFile(ref fileName))
            {
                Document.Save(fileName);
            }
        }

        public void LoadSchema()
        {
            // The current schema path seeds the dialog, and a picked schema triggers a fresh
            // validation so the form shows the result against it.
            string fileName = Document.Schema.FullPath;
            if (interactionManager.AskForSchemaFile(ref fileName))
            {
                Document.Schema.Open(fileName);
                Validate();
            }
        }

        public void LoadStyle()
        {
            // Unlike a schema, a new style sheet starts nothing; Transform uses it only when
            // asked.
            string fileName = Document.Style.FullPath;
            if (interactionManager.AskForStyleFile(ref fileName))
            {
                Document.Style.Open(fileName);
            }
        }

        /// <summary>
        /// Without a schema, only the well-formedness of the text is checked.
        /// </summary>
        public void Validate()
        {
            IOperationResult result = Document.Schema.IsEmpty
                ? validationService.Validate(Document.Text)
                : validationService.Validate(Document.Text, Document.Schema.FullPath);
            Raise(ValidateDocument, new ValidationResultEventArgs(result.Succeeded, result.Message));
        }

        /// <summary>
        /// Does nothing until a style sheet is chosen; a failed transform is shown as an error.
        /// </summary>
        public void Transform()
        {
            if (Document.Style.IsEmpty) return;

            IOperationResult result = transformationService.Transform(Document.Text, Document.Style.FullPath);
            if (result.Succeeded)
            {
                // On success the Message is the output file's path, which the event carries to the
                // form.
                Raise(TransformDocument, new TransformationResultEventArgs(result.Message));
            }
            else
            {
                interactionManager.ShowError(result.Message);
            }
        }

        /// <summary>
        /// Both Raise overloads skip an event with no subscribers, so the controller works before
        /// the form attaches any handler.
        /// </summary>
        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler != null) handler(this, e);
        }

        private void Raise(EventHandler handler, EventArgs e)
        {
            if (handler != null) handler(this, e);
        }
    }
}
