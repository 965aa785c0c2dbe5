using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

namespace Seldenor.XmlEditor.Validation
{
    /// <summary>
    /// Manages validating XML documents.
    /// </summary>
    public class XmlValidator
    {
        /// <summary>
        /// Creates a new object.
        /// </summary>
		public XmlValidator()
		{
			// The log is never null, so ValidationResult can be read before any validation has
			// run.
			Reset();
		}

		#region LogManagement
		/// <summary>
		/// Resets the log to be empty.
		/// </summary>
		private void Reset()
		{
			_log = new StringBuilder();
		}

		/// <summary>
		/// Logs an error.
		/// </summary>
		/// <param name="error">The error to log.</param>
		private void LogError(String error)
		{
			_log.Append(error);
			_log.AppendLine();
		}

		/// <summary>
		/// Returns a list of all errors resulting from the validation.
		/// </summary>
		public String ValidationResult
		{
			get{return _log.ToString();}
		}

		private StringBuilder _log;
		#endregion LogManagement

		/// <summary>
		/// Validates the passed xml string and logs any errors to the log.
		/// </summary>
		/// <param name="xmlString"></param>
		/// <returns>True if xml is valid.</returns>
		public Boolean Validate(String xmlString)
		{
			// Each call starts a fresh log, so the result only reports the latest check.
			Reset();
			XmlTextReader reader = null;
			try
			{
				reader = new XmlTextReader(new StringReader(xmlString));

				while (reader.Read());
				// The success message is appended without a line break, unlike logged errors.
				reader.Close();
				_log.Append("Document sintax check successful!");
				return true;
			}
			catch (XmlException exc)
			{
				if (reader != null)
                    reader.Close();
				LogError(exc.Message);
			}
			return false;
		}

		/// <summary>
		/// Validates the passed xml string with the schema at the provided path.
		/// </summary>
		/// <param name="xmlString"></param>
		/// <returns>True if xml is valid.</returns>
		public Boolean Validate(String xmlString, String xmlSchemaPath)
		{
			Reset();
			try
			{
				XmlSchemaValidator validator = new XmlSchemaValidator();
				// The empty second argument is passed as is; only the schema path varies.
				Boolean result = validator.ValidXmlDoc(xmlString, "", xmlSchemaPath);
				if (!result)
				{
					LogError(validator.ValidationError);
				}
				else {
					// A valid result is written to the log as well, so the caller always gets a
					// message.
					LogError("The document is valid among the provided scheme!");
				}
				return result;
			}
			catch (XmlException exc)
			{
				LogError(exc.Message);
				return false;
			}
		}

    }
}
