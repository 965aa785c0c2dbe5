/*
 * Builds document presenters that share one document service, each around either a fresh empty
 * Document or one read from a file.
 */
using Seldenor.XmlEditor.Business;
using Seldenor.XmlEditor.Model;

namespace Seldenor.XmlEditor.Presentation.Presenters
{
    public class DocumentPresenterFactory : IDocumentPresenterFactory
    {
        private readonly IDocumentService documentService;

        public DocumentPresenterFactory(IDocumentService documentService)
        {
            this.documentService = documentService;
        }

        public DocumentPresenter CreateDocument()
        {
            // The presenter reuses the same service for saving and for loading its schema and
            // style sheet.
            return new DocumentPresenter(documentService.Create(), documentService);
        }

        /// <summary>
        /// A file that cannot be read throws, and no presenter is made.
        /// </summary>
        public DocumentPresenter LoadDocument(string fileName)
        {
            Document document = documentService.Create();
            documentService.Load(document, fileName);
            return new DocumentPresenter(document, documentService);
        }
    }
}
