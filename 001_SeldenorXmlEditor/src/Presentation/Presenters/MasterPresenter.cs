using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Seldenor.XmlEditor.Business;
using Seldenor.XmlEditor.Presentation.Commands;

namespace Seldenor.XmlEditor.Presentation.Presenters
{
    /// <summary>
    /// Presents the open documents and the one being edited, and holds the commands of the main
    /// window. Each XML document is validated when it is opened, edited, or its schema changes.
    /// </summary>
    public class MasterPresenter : INotifyPropertyChanged
    {
        private readonly IDocumentPresenterFactory documentFactory;
        private readonly IValidationService validationService;
        private readonly ITransformationService transformationService;
        private readonly IInteractionManager interactionManager;
        private readonly ObservableCollection<DocumentPresenter> documents = new ObservableCollection<DocumentPresenter>();
        private DocumentPresenterBase currentDocument;

        public MasterPresenter(IDocumentPresenterFactory documentFactory, IValidationService validationService, ITransformationService transformationService, IInteractionManager interactionManager)
        {
            this.documentFactory = documentFactory;
            this.validationService = validationService;
            this.transformationService = transformationService;
            this.interactionManager = interactionManager;

            NewCommand = new Command("New", New, () => true);
            OpenCommand = new Command("Open", Open, () => true);
            CloseCommand = new Command("Close", Close, () => CurrentDocument != null);
            OpenSchemaCommand = new Command("OpenSchema", OpenSchema, () => CurrentDocument != null);
            OpenStyleCommand = new Command("OpenStyle", OpenStyle, () => CurrentDocument != null);
            ApplyStyleCommand = new Command("ApplyStyle", ApplyStyle, () => CurrentDocument != null && CurrentXmlDocument.Style != null);
            SaveCommand = new Command("Save", Save, () => CurrentDocument != null && CurrentDocument.IsDirty);
            SaveAsCommand = new Command("SaveAs", SaveAs, () => CurrentDocument != null);
            SaveAllCommand = new Command("SaveAll", SaveAll, () => AllDocuments.Any(d => d.IsDirty));
            ExitCommand = new Command("Exit", Exit, () => true);
        }

        public ObservableCollection<DocumentPresenter> Documents
        {
            get { return documents; }
        }

        /// <summary>
        /// The document in the editor: an XML document, or a schema or style sheet of one.
        /// </summary>
        public DocumentPresenterBase CurrentDocument
        {
            get { return currentDocument; }
            set
            {
                if (value == currentDocument) return;

                currentDocument = value;
                OnPropertyChanged("CurrentDocument");
            }
        }

        public ICommand NewCommand { get; private set; }
        public ICommand OpenCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }
        public ICommand OpenSchemaCommand { get; private set; }
        public ICommand OpenStyleCommand { get; private set; }
        public ICommand ApplyStyleCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand SaveAsCommand { get; private set; }
        public ICommand SaveAllCommand { get; private set; }
        public ICommand ExitCommand { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Opens the file as a new document and makes it current; a file that cannot be read is
        /// shown as an error and nothing is added.
        /// </summary>
        public void Open(string fileName)
        {
            Attempt(name => Add(documentFactory.LoadDocument(name)), fileName);
        }

        /// <summary>
        /// The XML document of the current one: itself, or the document its schema or style
        /// sheet belongs to.
        /// </summary>
        private DocumentPresenter CurrentXmlDocument
        {
            get
            {
                var child = CurrentDocument as ChildDocumentPresenterBase;
                return child != null ? child.Document : (DocumentPresenter)CurrentDocument;
            }
        }

        /// <summary>
        /// Every open file: each document followed by its schema and style sheet.
        /// </summary>
        private IEnumerable<DocumentPresenterBase> AllDocuments
        {
            get
            {
                foreach (var document in documents)
                {
                    yield return document;
                    if (document.Schema != null) yield return document.Schema;
                    if (document.Style != null) yield return document.Style;
                }
            }
        }

        private void Add(DocumentPresenter document)
        {
            document.PropertyChanged += OnDocumentPropertyChanged;
            Validate(document);
            documents.Add(document);
            CurrentDocument = document;
        }

        private void OnDocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text" || e.PropertyName == "Schema")
            {
                Validate((DocumentPresenter)sender);
            }
        }

        /// <summary>
        /// Against the schema when the document has one; otherwise only well-formedness.
        /// </summary>
        private void Validate(DocumentPresenter document)
        {
            document.Validation = document.Schema == null
                ? validationService.Validate(document.Text)
                : validationService.Validate(document.Text, document.Schema.FullPath);
        }

        private void New()
        {
            Add(documentFactory.CreateDocument());
        }

        private void Open()
        {
            string fileName = string.Empty;
            if (interactionManager.AskFromWhereOpenFile(ref fileName))
            {
                Open(fileName);
            }
        }

        /// <summary>
        /// A dirty file is saved first if the user wants; Cancel, or a save the user cancels,
        /// keeps it open. A schema or style sheet is taken away from its document.
        /// </summary>
        private void Close()
        {
            DocumentPresenterBase closing = CurrentDocument;
            if (closing.IsDirty)
            {
                switch (interactionManager.AskIfSaveDocument())
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        if (!Save(closing)) return;
                        break;
                }
            }

            var child = closing as ChildDocumentPresenterBase;
            if (child != null)
            {
                child.Detach();
                CurrentDocument = child.Document;
                return;
            }

            var document = (DocumentPresenter)closing;
            int index = documents.IndexOf(document);
            document.PropertyChanged -= OnDocumentPropertyChanged;
            documents.Remove(document);
            CurrentDocument = documents.Count == 0 ? null : documents[Math.Min(index, documents.Count - 1)];
        }

        private void OpenSchema()
        {
            string fileName = string.Empty;
            if (interactionManager.AskForSchemaFile(ref fileName))
            {
                Attempt(CurrentXmlDocument.LoadSchema, fileName);
            }
        }

        private void OpenStyle()
        {
            string fileName = string.Empty;
            if (interactionManager.AskForStyleFile(ref fileName))
            {
                Attempt(CurrentXmlDocument.LoadStyle, fileName);
            }
        }

        /// <summary>
        /// Reads or writes the file; one that cannot be read or written is shown as an error,
        /// nothing changes, and the answer is false.
        /// </summary>
        private bool Attempt(Action<string> work, string fileName)
        {
            try
            {
                work(fileName);
                return true;
            }
            catch (Exception ex)
            {
                interactionManager.ShowError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Transforms the text of the document with its style sheet file and shows the output.
        /// </summary>
        private void ApplyStyle()
        {
            DocumentPresenter document = CurrentXmlDocument;
            IOperationResult result = transformationService.Transform(document.Text, document.Style.FullPath);
            if (result.Succeeded)
            {
                interactionManager.ShowTrasformedDocument(result.Message);
            }
            else
            {
                interactionManager.ShowError(result.Message);
            }
        }

        private void Save()
        {
            Save(CurrentDocument);
        }

        private void SaveAs()
        {
            SaveAs(CurrentDocument);
        }

        private void SaveAll()
        {
            foreach (var document in AllDocuments.Where(d => d.IsDirty).ToList())
            {
                if (!Save(document)) return;
            }
        }

        /// <summary>
        /// Asks whether to save the unsaved files, saves them if so, and exits; a save the user
        /// cancels asks whether to stay instead.
        /// </summary>
        private void Exit()
        {
            var dirty = AllDocuments.Where(d => d.IsDirty).ToList();
            if (dirty.Count > 0 && interactionManager.AskIfSaveFilesOnClose())
            {
                foreach (var document in dirty)
                {
                    if (!Save(document) && interactionManager.AskIfCancelClosing()) return;
                }
            }
            Application.Exit();
        }

        /// <summary>
        /// A file never saved asks where to go. False when the user cancelled.
        /// </summary>
        private bool Save(DocumentPresenterBase document)
        {
            if (!document.IsPersistent) return SaveAs(document);

            return Write(document, document.FullPath);
        }

        private bool SaveAs(DocumentPresenterBase document)
        {
            string fileName = document.Name;
            if (!interactionManager.AskWhereToSaveFile(ref fileName)) return false;

            return Write(document, fileName);
        }

        /// <summary>
        /// A file that cannot be written counts as not saved.
        /// </summary>
        private bool Write(DocumentPresenterBase document, string fileName)
        {
            if (!Attempt(document.Save, fileName)) return false;

            // The caption shows the name, which a save may change.
            if (document == CurrentDocument) OnPropertyChanged("CurrentDocument");
            return true;
        }

        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
