// Stand-in for the editor control of ICSharpCode.TextEditor, which no package registry serves.
// A plain multi-line TextBox does the real work (typing, selection, clipboard, focus); syntax
// highlighting and folding are display features of the real control and are not drawn here.
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
	public class TextEditorControl : UserControl
	{
		private readonly DefaultDocument document;
		private readonly TextArea textArea;
		private ITextEditorProperties properties = new DefaultTextEditorProperties();

		public TextEditorControl()
		{
			textArea = new TextArea();
			document = new DefaultDocument(textArea);
			textArea.Document = document;
			textArea.Dock = DockStyle.Fill;
			Controls.Add(textArea);
		}

		public IDocument Document
		{
			get { return document; }
		}

		public TextArea TextArea
		{
			get { return textArea; }
		}

		public ITextEditorProperties TextEditorProperties
		{
			get { return properties; }
			set
			{
				properties = value;
				textArea.Font = value.Font;
			}
		}

		/// <summary>
		/// Setting the text loads a new content: it starts a new undo history.
		/// </summary>
		public override string Text
		{
			get { return document.TextContent; }
			set { document.TextContent = value; }
		}

		public IndentStyle IndentStyle
		{
			get { return properties.IndentStyle; }
			set { properties.IndentStyle = value; }
		}

		public bool IsIconBarVisible
		{
			get { return properties.IsIconBarVisible; }
			set { properties.IsIconBarVisible = value; }
		}

		public bool ShowInvalidLines
		{
			get { return properties.ShowInvalidLines; }
			set { properties.ShowInvalidLines = value; }
		}

		public int TabIndent
		{
			get { return properties.TabIndent; }
			set { properties.TabIndent = value; }
		}

		public bool UseAntiAliasFont
		{
			get { return properties.UseAntiAliasedFont; }
			set { properties.UseAntiAliasedFont = value; }
		}

		public void Undo()
		{
			document.Undo();
		}

		public void Redo()
		{
			document.Redo();
		}
	}

	/// <summary>
	/// The text box the user types in.
	/// </summary>
	public class TextArea : TextBox
	{
		private readonly FoldMargin foldMargin = new FoldMargin();

		public TextArea()
		{
			Multiline = true;
			AcceptsTab = true;
			ScrollBars = ScrollBars.Both;
			WordWrap = false;
			HideSelection = false;
			SelectionManager = new SelectionManager(this);
			ClipboardHandler = new TextAreaClipboardHandler();
			Caret = new Caret(this);
		}

		internal IDocument Document { get; set; }

		public SelectionManager SelectionManager { get; private set; }

		public TextAreaClipboardHandler ClipboardHandler { get; private set; }

		public Caret Caret { get; private set; }

		public FoldMargin FoldMargin
		{
			get { return foldMargin; }
		}

		public void Refresh(FoldMargin margin)
		{
			Invalidate();
		}
	}

	/// <summary>
	/// Folding is not drawn by this stand-in; the margin only stands for the area to repaint.
	/// </summary>
	public class FoldMargin
	{
	}

	public class SelectionManager
	{
		private readonly TextArea textArea;

		internal SelectionManager(TextArea textArea)
		{
			this.textArea = textArea;
		}

		public bool HasSomethingSelected
		{
			get { return textArea.SelectionLength > 0; }
		}

		public void ClearSelection()
		{
			textArea.SelectionLength = 0;
		}

		public void SetSelection(ISelection selection)
		{
			textArea.Select(selection.Offset, selection.Length);
			textArea.ScrollToCaret();
		}
	}

	public class TextAreaClipboardHandler
	{
		public bool EnablePaste
		{
			get { return Clipboard.ContainsText(); }
		}
	}

	public class Caret
	{
		private readonly TextArea textArea;

		internal Caret(TextArea textArea)
		{
			this.textArea = textArea;
		}

		public TextLocation Position
		{
			get { return new TextLocation(textArea.SelectionStart + textArea.SelectionLength); }
			set
			{
				textArea.Select(value.Offset, 0);
				textArea.ScrollToCaret();
			}
		}
	}
}
