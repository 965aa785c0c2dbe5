/*
 * Keeps the path of the schema file chosen for validation and raises SchemaChanged when it is
 * cleared or set to another existing file. An empty path means no schema, as IsEmpty reports.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;
using System.Xml.Schema;

namespace Seldenor.XmlEditor {
	public class SchemaDescriptor {
		private string _schemaFilePath;

		public SchemaDescriptor() {
			// No handler can be attached during construction, so this first event reaches no one.
			ClearSchema();
		}

		public void ClearSchema() {
			_schemaFilePath = string.Empty;
			OnSchemaChanged();
		}

		public void SetSchema(string schemaFilePath) {
			if (!File.Exists(schemaFilePath)) {
				throw new ArgumentException("The schema file must exist!");
			}

			// The existence check above always runs, but setting the same path again raises no
			// event.
			if (schemaFilePath != SchemaFilePath) {
				SchemaFilePath = schemaFilePath;
				OnSchemaChanged();
			}
		}

		public string SchemaFilePath {
			get { return _schemaFilePath; }
			private set { _schemaFilePath = value; }
		}

		public bool IsEmpty {
			get { return SchemaFilePath == string.Empty; }
		}

		public event EventHandler SchemaChanged;

		private void OnSchemaChanged() {
			if (SchemaChanged != null) {
				SchemaChanged(this, EventArgs.Empty);
			}
		}
	}
}
