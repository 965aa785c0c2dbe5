using Seldenor.XmlEditor.Business;
using Seldenor.XmlEditor.Model;

namespace Seldenor.XmlEditor.Presentation.Presenters
{
    /// <summary>
    /// Presents a file that belongs to an XML document, such as its schema or style sheet.
    /// </summary>
    public abstract class ChildDocumentPresenterBase : DocumentPresenterBase
    {
        protected ChildDocumentPresenterBase(DocumentPresenter document, DocumentBase model, IDocumentService documentService)
            : base(model, documentService)
        {
            Document = document;
        }

        /// <summary>
        /// The document this file belongs to.
        /// </summary>
        public DocumentPresenter Document { get; private set; }

        /// <summary>
        /// Takes this file away from its document.
        /// </summary>
        public abstract void Detach();
    }

    public class SchemaDocumentPresenter : ChildDocumentPresenterBase
    {
        public SchemaDocumentPresenter(DocumentPresenter document, DocumentBase model, IDocumentService documentService)
            : base(document, model, documentService)
        { }

        public override void Detach()
        {
            Document.Schema = null;
        }
    }

    public class StyleDocumentPresenter : ChildDocumentPresenterBase
    {
        public StyleDocumentPresenter(DocumentPresenter document, DocumentBase model, IDocumentService documentService)
            : base(document, model, documentService)
        { }

        public override void Detach()
        {
            Document.Style = null;
        }
    }
}
