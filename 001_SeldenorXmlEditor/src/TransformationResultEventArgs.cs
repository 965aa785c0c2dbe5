using System;

namespace Seldenor.XmlEditor {
	/// <summary>
	/// Carries the file that a transform wrote its output to.
	/// </summary>
	public class TransformationResultEventArgs : EventArgs {
		private string _fileName;

		public TransformationResultEventArgs(string fileName) {
			FileName = fileName;
		}

		public string FileName {
			get { return _fileName; }
			private set { _fileName = value; }
		}
	}
}
