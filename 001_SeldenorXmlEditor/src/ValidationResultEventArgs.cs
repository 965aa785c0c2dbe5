/*
 * Carries a validation outcome, a flag and a message, as event data. Both are fixed at
 * construction because their setters are private.
 */
using System;

namespace Seldenor.XmlEditor {
	public class ValidationResultEventArgs : EventArgs {
		private bool _isValid;
		private string _message;

		public ValidationResultEventArgs(bool isValid, string message) {
			IsValid = isValid;
			Message = message;
		}

		public string Message {
			get { return _message; }
			private set { _message = value; }
		}

		public bool IsValid {
			get { return _isValid; }
			private set { _isValid = value; }
		}
	}
}
