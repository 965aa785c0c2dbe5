/*
 * Contract for creating a new document and for loading a document from, or saving it to, a file
 * path.
 */
using Seldenor.XmlEditor.Model;
using System.Windows.Forms;

namespace Seldenor.XmlEditor.Business
{
    public interface IDocumentService
    {
        Document Create();

        void Load(DocumentBase document, string fileName);

        void Save(DocumentBase document, string fileName);
    }
}
