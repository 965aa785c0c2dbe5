/*
 * Wraps a Document model and keeps its child presenters in step with it. Setting Schema or Style
 * stores the presenter, copies its model, or null, into the Document, then raises a change with
 * the property's name. LoadSchema and LoadStyle read the file into a new model first, so a read
 * that throws leaves the current schema or style in place.
 */
using Seldenor.XmlEditor.Business;
using Seldenor.XmlEditor.Model;

namespace Seldenor.XmlEditor.Presentation.Presenters
{
    /// <summary>
    /// Presents an XML document with its schema, its style sheet and the result of its latest
    /// validation.
    /// </summary>
    public class DocumentPresenter : DocumentPresenterBase
    {
        private SchemaDocumentPresenter schema;
        private StyleDocumentPresenter style;
        /// <summary>
        /// Validation is only stored and announced here; it is computed by whoever sets it.
        /// </summary>
        private IOperationResult validation;

        public DocumentPresenter(Document model, IDocumentService documentService)
            : base(model, documentService)
        { }

        public SchemaDocumentPresenter Schema
        {
            get { return schema; }
            set
            {
                // The model is updated before the event, so listeners that read the Document
                // already see the new schema.
                schema = value;
                ((Document)Model).Schema = value == null ? null : value.Model;
                OnPropertyChanged("Schema");
            }
        }

        public StyleDocumentPresenter Style
        {
            get { return style; }
            set
            {
                style = value;
                ((Document)Model).Style = value == null ? null : value.Model;
                OnPropertyChanged("Style");
            }
        }

        /// <summary>
        /// The latest validation of the text, or null before the first one.
        /// </summary>
        public IOperationResult Validation
        {
            get { return validation; }
            set
            {
                validation = value;
                OnPropertyChanged("Validation");
            }
        }

        public void LoadSchema(string fileName)
        {
            Schema = new SchemaDocumentPresenter(this, Load(fileName), documentService);
        }

        public void LoadStyle(string fileName)
        {
            Style = new StyleDocumentPresenter(this, Load(fileName), documentService);
        }

        private DocumentBase Load(string fileName)
        {
            var file = new DocumentBase();
            documentService.Load(file, fileName);
            return file;
        }
    }
}
