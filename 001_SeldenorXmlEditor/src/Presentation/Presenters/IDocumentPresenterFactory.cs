/*
 * Contract for making a document presenter, either for a new document or for one loaded from a
 * file.
 */
namespace Seldenor.XmlEditor.Presentation.Presenters
{
    public interface IDocumentPresenterFactory
    {
        DocumentPresenter CreateDocument();

        DocumentPresenter LoadDocument(string fileName);
    }
}
