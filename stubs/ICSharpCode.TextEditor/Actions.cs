// Stand-in for the editor actions of ICSharpCode.TextEditor, which no package registry serves.
// Each action hands on to the TextBox under the text area.
namespace ICSharpCode.TextEditor.Actions
{
	public class Copy
	{
		public void Execute(TextArea textArea)
		{
			textArea.Copy();
		}
	}

	public class Cut
	{
		public void Execute(TextArea textArea)
		{
			textArea.Cut();
		}
	}

	public class Delete
	{
		public void Execute(TextArea textArea)
		{
			textArea.SelectedText = string.Empty;
		}
	}

	public class Paste
	{
		public void Execute(TextArea textArea)
		{
			textArea.Paste();
		}
	}

	public class SelectWholeDocument
	{
		public void Execute(TextArea textArea)
		{
			textArea.SelectAll();
		}
	}

	/// <summary>
	/// Lays out the whole text through the document's formatting strategy, as one undoable edit.
	/// </summary>
	public class FormatBuffer
	{
		public void Execute(TextArea textArea)
		{
			string formatted = textArea.Document.FormattingStrategy.Format(textArea.Text);
			textArea.SelectAll();
			textArea.SelectedText = formatted;
		}
	}
}
