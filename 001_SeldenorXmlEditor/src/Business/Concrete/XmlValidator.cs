/*
 * Checks whether an XML string is well-formed, or also valid against an XSD schema file, by
 * reading it through to the end with XmlReader. Each Validate call first resets the shared log,
 * then records either a success message or the exception message, so ValidationResult reflects
 * only the most recent call.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace Seldenor.XmlEditor.Business.Concrete
{
    public class XmlValidator
    {
        private StringBuilder log;
        public XmlValidator()
        {
            this.Reset();
        }

        public bool Validate(string xmlString)
        {
            this.Reset();
            bool result = false;
            try
            {
                using (XmlReader r = XmlReader.Create(new StringReader(xmlString)))
                {
                    // Reading every node is what surfaces errors, since the reader only reports
                    // bad content when it reaches it.
                    while (r.Read()) { }
                    r.Close();
                }
                this.log.Append("Document sintax check successful!");
                result = true;
            }
            catch (XmlException ex)
            {
                // The first error stops reading, so at most one error is logged.
                this.LogError(ex.Message);
            }
            return result;
        }

        public bool Validate(string xmlString, string xmlSchemaPath)
        {
            this.Reset();
            bool result = false;
            try
            {
                var settings = new XmlReaderSettings();
                settings.Schemas.Add("", xmlSchemaPath);
                settings.ValidationType = ValidationType.Schema;
                using (XmlReader r = XmlReader.Create(new StringReader(xmlString), settings))
                {
                    while (r.Read()) { }
                    r.Close();
                }
                this.log.Append("Document sintax check successful!");
                result = true;
            }
            catch (Exception ex)
            {
                // The broad catch also reports failures to load the schema file, alongside
                // validation errors.
                this.LogError(ex.Message);
            }
            return result;
        }

        public string ValidationResult
        {
            get { return this.log.ToString(); }
        }

        private void Reset()
        {
            this.log = new StringBuilder();
        }

        private void LogError(string error)
        {
            this.log.Append(error);
            this.log.AppendLine();
        }
    }
}
