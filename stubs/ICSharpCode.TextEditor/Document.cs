// Stand-in for the document model of ICSharpCode.TextEditor, which no package registry serves.
// The text lives in the TextArea (a TextBox); this keeps a real undo/redo history of it.
// Highlighting and folding strategies are kept but not drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace ICSharpCode.TextEditor.Document
{
	public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

	public class DocumentEventArgs : EventArgs
	{
	}

	public interface IDocument
	{
		IHighlightingStrategy HighlightingStrategy { get; set; }

		FoldingManager FoldingManager { get; }

		IFormattingStrategy FormattingStrategy { get; set; }

		string TextContent { get; set; }

		int TextLength { get; }

		UndoStack UndoStack { get; }

		TextLocation OffsetToPosition(int offset);

		event DocumentEventHandler DocumentChanged;
	}

	internal class DefaultDocument : IDocument
	{
		private readonly TextArea textArea;
		private readonly UndoStack undoStack = new UndoStack();
		private readonly FoldingManager foldingManager = new FoldingManager();
		private bool replacing;

		public DefaultDocument(TextArea textArea)
		{
			this.textArea = textArea;
			textArea.TextChanged += OnTextChanged;
		}

		public IHighlightingStrategy HighlightingStrategy { get; set; }

		public FoldingManager FoldingManager
		{
			get { return foldingManager; }
		}

		public IFormattingStrategy FormattingStrategy { get; set; }

		/// <summary>
		/// Setting the whole content starts a new undo history.
		/// </summary>
		public string TextContent
		{
			get { return textArea.Text; }
			set
			{
				Replace(value);
				undoStack.Reset(value);
			}
		}

		public int TextLength
		{
			get { return textArea.TextLength; }
		}

		public UndoStack UndoStack
		{
			get { return undoStack; }
		}

		public TextLocation OffsetToPosition(int offset)
		{
			return new TextLocation(offset);
		}

		public event DocumentEventHandler DocumentChanged;

		internal void Undo()
		{
			if (undoStack.CanUndo) Replace(undoStack.Undo());
		}

		internal void Redo()
		{
			if (undoStack.CanRedo) Replace(undoStack.Redo());
		}

		private void Replace(string text)
		{
			replacing = true;
			try
			{
				textArea.Text = text;
				textArea.Select(0, 0);
			}
			finally
			{
				replacing = false;
			}
		}

		private void OnTextChanged(object sender, EventArgs e)
		{
			// Edits by the user enter the history; loading, undo and redo do not.
			if (!replacing) undoStack.Record(textArea.Text);

			if (DocumentChanged != null) DocumentChanged(this, new DocumentEventArgs());
		}
	}

	/// <summary>
	/// The history of the text: one entry for each change the user made.
	/// </summary>
	public class UndoStack
	{
		private readonly Stack<string> undoable = new Stack<string>();
		private readonly Stack<string> redoable = new Stack<string>();
		private string current = string.Empty;

		public bool CanUndo
		{
			get { return undoable.Count > 0; }
		}

		public bool CanRedo
		{
			get { return redoable.Count > 0; }
		}

		internal void Reset(string text)
		{
			undoable.Clear();
			redoable.Clear();
			current = text;
		}

		internal void Record(string text)
		{
			undoable.Push(current);
			redoable.Clear();
			current = text;
		}

		internal string Undo()
		{
			redoable.Push(current);
			current = undoable.Pop();
			return current;
		}

		internal string Redo()
		{
			undoable.Push(current);
			current = redoable.Pop();
			return current;
		}
	}

	/// <summary>
	/// A place in the text, given by its offset from the start.
	/// </summary>
	public struct TextLocation
	{
		internal TextLocation(int offset)
			: this()
		{
			Offset = offset;
		}

		internal int Offset { get; private set; }
	}

	public interface ISelection
	{
		int Offset { get; }

		int Length { get; }
	}

	public class DefaultSelection : ISelection
	{
		public DefaultSelection(IDocument document, TextLocation startPosition, TextLocation endPosition)
		{
			Offset = startPosition.Offset;
			Length = endPosition.Offset - startPosition.Offset;
		}

		public int Offset { get; private set; }

		public int Length { get; private set; }
	}

	/// <summary>
	/// Highlighting is not drawn by this stand-in: the text always shows plain.
	/// </summary>
	public interface IHighlightingStrategy
	{
	}

	public static class HighlightingStrategyFactory
	{
		public static IHighlightingStrategy CreateHighlightingStrategy(string name)
		{
			return new HighlightingStrategy();
		}

		private class HighlightingStrategy : IHighlightingStrategy
		{
		}
	}

	/// <summary>
	/// Folds are not drawn by this stand-in: the text always shows unfolded.
	/// </summary>
	public interface IFoldingStrategy
	{
	}

	public class FoldingManager
	{
		public IFoldingStrategy FoldingStrategy { get; set; }

		public void UpdateFoldings(string fileName, object parseInformation)
		{
		}
	}

	public interface IFormattingStrategy
	{
		/// <summary>
		/// Returns the text laid out again.
		/// </summary>
		string Format(string text);
	}

	public enum IndentStyle
	{
		None,
		Auto,
		Smart
	}

	public enum LineViewerStyle
	{
		None,
		FullRow
	}

	public enum BracketMatchingStyle
	{
		Before,
		After
	}

	public interface ITextEditorProperties
	{
		Font Font { get; set; }
		IndentStyle IndentStyle { get; set; }
		bool ShowSpaces { get; set; }
		string LineTerminator { get; set; }
		bool ShowTabs { get; set; }
		bool ShowInvalidLines { get; set; }
		bool ShowEOLMarker { get; set; }
		bool UseAntiAliasedFont { get; set; }
		int TabIndent { get; set; }
		bool CutCopyWholeLine { get; set; }
		LineViewerStyle LineViewerStyle { get; set; }
		bool MouseWheelScrollDown { get; set; }
		bool MouseWheelTextZoom { get; set; }
		bool AllowCaretBeyondEOL { get; set; }
		bool AutoInsertCurlyBracket { get; set; }
		BracketMatchingStyle BracketMatchingStyle { get; set; }
		bool ConvertTabsToSpaces { get; set; }
		bool ShowMatchingBracket { get; set; }
		bool EnableFolding { get; set; }
		bool ShowVerticalRuler { get; set; }
		bool IsIconBarVisible { get; set; }
		Encoding Encoding { get; set; }
	}

	/// <summary>
	/// Of these settings, the stand-in applies the font; the others are kept for the caller.
	/// </summary>
	public class DefaultTextEditorProperties : ITextEditorProperties
	{
		public Font Font { get; set; }
		public IndentStyle IndentStyle { get; set; }
		public bool ShowSpaces { get; set; }
		public string LineTerminator { get; set; }
		public bool ShowTabs { get; set; }
		public bool ShowInvalidLines { get; set; }
		public bool ShowEOLMarker { get; set; }
		public bool UseAntiAliasedFont { get; set; }
		public int TabIndent { get; set; }
		public bool CutCopyWholeLine { get; set; }
		public LineViewerStyle LineViewerStyle { get; set; }
		public bool MouseWheelScrollDown { get; set; }
		public bool MouseWheelTextZoom { get; set; }
		public bool AllowCaretBeyondEOL { get; set; }
		public bool AutoInsertCurlyBracket { get; set; }
		public BracketMatchingStyle BracketMatchingStyle { get; set; }
		public bool ConvertTabsToSpaces { get; set; }
		public bool ShowMatchingBracket { get; set; }
		public bool EnableFolding { get; set; }
		public bool ShowVerticalRuler { get; set; }
		public bool IsIconBarVisible { get; set; }
		public Encoding Encoding { get; set; }
	}
}
