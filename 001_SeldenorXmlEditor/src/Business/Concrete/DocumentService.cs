using System.IO;
using Seldenor.XmlEditor.Model;

namespace Seldenor.XmlEditor.Business.Concrete
{
    /// <summary>
    /// Reads and writes documents as text files.
    /// </summary>
    public class DocumentService : IDocumentService
    {
        public Document Create()
        {
            return new Document();
        }

        /// <summary>
        /// The file is read before the document changes, so a failed read leaves it as it was.
        /// </summary>
        public void Load(DocumentBase document, string fileName)
        {
            var file = new FileInfo(fileName);
            document.Text = File.ReadAllText(file.FullName);
            SetFile(document, file);
        }

        /// <summary>
        /// The document takes the new name and path only once the file is written.
        /// </summary>
        public void Save(DocumentBase document, string fileName)
        {
            var file = new FileInfo(fileName);
            File.WriteAllText(file.FullName, document.Text);
            SetFile(document, file);
        }

        private static void SetFile(DocumentBase document, FileInfo file)
        {
            document.Name = file.Name;
            document.Path = file.DirectoryName;
            document.IsDirty = false;
        }
    }
}
