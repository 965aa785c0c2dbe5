using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;
using Seldenor.XmlEditor.Presentation.Presenters;

namespace Seldenor.XmlEditor.Presentation.Views
{
	/// <summary>
	/// Shows the text of a document in the XML editor. The same editor serves every document:
	/// a new presenter loads its text, and each edit goes back to the presenter.
	/// </summary>
	public class DocumentView : UserControl
	{
		private readonly XmlTextEditor editor;
		private DocumentPresenterBase presenter;

		public DocumentView()
		{
			editor = new XmlTextEditor();
			editor.Dock = DockStyle.Fill;
			Controls.Add(editor);
			editor.Document.DocumentChanged += OnEditorChanged;
		}

		internal XmlTextEditor Editor
		{
			get { return editor; }
		}

		/// <summary>
		/// Null empties the editor.
		/// </summary>
		public DocumentPresenterBase Presenter
		{
			get { return presenter; }
			set
			{
				if (value == presenter) return;

				// Loading the text is no edit, so the presenter hears of it only afterwards.
				presenter = null;
				editor.Text = value == null ? string.Empty : value.Text;
				presenter = value;
			}
		}

		private void OnEditorChanged(object sender, DocumentEventArgs e)
		{
			if (presenter != null) presenter.Text = editor.Text;
		}
	}
}
