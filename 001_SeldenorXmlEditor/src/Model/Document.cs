namespace Seldenor.XmlEditor.Model
{
    /// <summary>
    /// An XML document with the schema and the style sheet that belong to it; either may be null.
    /// </summary>
    public class Document : DocumentBase
    {
        public DocumentBase Schema { get; set; }

        public DocumentBase Style { get; set; }
    }
}
