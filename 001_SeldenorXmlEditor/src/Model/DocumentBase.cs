/*
 * Holds an editor document's file name, folder, unsaved-changes flag and text. Assigning Name,
 * Path or IsDirty raises the matching event. FullPath joins folder and name, and stays empty until
 * a folder is set, which is what IsPersistent tests.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;

namespace Seldenor.XmlEditor.Model {
	public class DocumentBase {
		private string _name;
		private string _path;
		private bool _isDirty;
		private string _text;

		public DocumentBase() {
			_name = "New Document";
			_path = string.Empty;
			_isDirty = false;
			_text = string.Empty;
		}

		public string Name {
			get { return _name; }
			// Raises NameChanged on every assignment, even when the new value equals the old one.
			set { 
				_name = value;
				OnNameChanged();
			}
		}

		public string Path {
			get { return _path; }
			set { 
				_path = value; 
				OnPathChanged();
			}
		}

		public bool IsDirty {
			get { return _isDirty; }
			set { 
				_isDirty = value; 
				OnDirtyChanged();
			}
		}
		
		public string Text {
			get { return _text; }
			// Unlike the other properties, assigning Text raises no event and does not set
			// IsDirty.
			set { _text = value; }
		}

		public bool IsPersistent {
			get { return FullPath != string.Empty; }
		}

		public string FullPath {
			get {
				// With no folder the document counts as unsaved: Path "" and Name "a.xml" give "",
				// while Path "C:\docs" gives "C:\docs\a.xml".
				if (_path == string.Empty) {
					return string.Empty;
				}
				return System.IO.Path.Combine(Path, Name);
			}
		}

		// Events
		public event EventHandler NameChanged;
		public event EventHandler PathChanged;
		public event EventHandler DirtyChanged;

		// Event invocators
		private void OnNameChanged() {
			if (NameChanged != null) {
				NameChanged(this, EventArgs.Empty);
			}
		}
		private void OnPathChanged() {
			if (PathChanged != null) {
				PathChanged(this, EventArgs.Empty);
			}
		}
		private void OnDirtyChanged() {
			if (DirtyChanged != null) {
				DirtyChanged(this, EventArgs.Empty);
			}
		}
	}
}
