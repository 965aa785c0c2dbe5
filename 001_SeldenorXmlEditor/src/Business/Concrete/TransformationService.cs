/*
 * Compiles the style sheet from its path and runs it over the XML text, read from memory. The
 * output is written with the sheet's own settings to a uniquely named file in the temp folder. Any
 * exception, whether from loading, parsing or writing, becomes a failed result carrying the
 * exception's message.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace Seldenor.XmlEditor.Business.Concrete
{
    /// <summary>
    /// Applies XSLT style sheets; the output goes to a new temporary file whose path is the
    /// result's Message.
    /// </summary>
    public class TransformationService : ITransformationService
    {
        public IOperationResult Transform(string xmlString, string xmlStylePath)
        {
            try
            {
                var transform = new XslCompiledTransform();
                transform.Load(xmlStylePath);

                // Only the XML output method gives .xml. HTML, text or auto-detect all give .html,
                // so a sheet declaring method="text" still lands in a .html file.
                string extension = transform.OutputSettings.OutputMethod == XmlOutputMethod.Xml ? ".xml" : ".html";
                string outputPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
                using (XmlReader input = XmlReader.Create(new StringReader(xmlString)))
                using (XmlWriter output = XmlWriter.Create(outputPath, transform.OutputSettings))
                {
                    transform.Transform(input, output);
                }
                return new OperationResult { Succeeded = true, Message = outputPath };
            }
            catch (Exception ex)
            {
                return new OperationResult { Succeeded = false, Message = ex.Message };
            }
        }
    }
}
