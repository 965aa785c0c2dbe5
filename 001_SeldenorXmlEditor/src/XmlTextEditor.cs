using System;
using System.Text;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;
using ICSharpCode.TextEditor.Actions;
using ICSharpCode.TextEditor.Addons;
using System.Windows.Forms;
using System.Drawing;
using Seldenor.XmlEditor.Presentation.Commands;
using Seldenor.XmlEditor.Presentation.Views;

namespace Seldenor.XmlEditor
{
	/// <summary>
	/// Class that shows an editor that specializes on XML/XSLT documents.
	/// </summary>
	class XmlTextEditor : TextEditorControl
    {

		/// <summary>
		/// XmlTextEditor constructor.
		/// </summary>
		public XmlTextEditor()
		{
			Document.HighlightingStrategy = HighlightingStrategyFactory.CreateHighlightingStrategy("XML");
			Document.FoldingManager.FoldingStrategy = new XmlFoldingStrategy();
			Document.FormattingStrategy = new XmlFormattingStrategy();
			TextEditorProperties = InitializeProperties();

			// Every document change rebuilds the foldings, so folding cost grows with document
			// size on each edit.
			Document.DocumentChanged += new DocumentEventHandler(Document_DocumentChanged);

			UndoCommand = new Command("Undo", Undo, CanUndo);
			RedoCommand = new Command("Redo", Redo, CanRedo);
			CutCommand = new Command("Cut", Cut, CanCut);
			CopyCommand = new Command("Copy", Copy, CanCopy);
			PasteCommand = new Command("Paste", Paste, CanPaste);
			SelectAllCommand = new Command("SelectAll", SelectAll, CanSelectAll);
			FindAndReplaceCommand = new Command("FindAndReplace", FindAndReplace, CanSelectAll);
		}

		public ICommand UndoCommand { get; private set; }

		public ICommand RedoCommand { get; private set; }

		public ICommand CutCommand { get; private set; }

		public ICommand CopyCommand { get; private set; }

		public ICommand PasteCommand { get; private set; }

		public ICommand SelectAllCommand { get; private set; }

		public ICommand FindAndReplaceCommand { get; private set; }

		/// <summary>
		/// Opens a find-and-replace dialog on this editor.
		/// </summary>
		private void FindAndReplace()
		{
			new FindAndReplaceDialog(this).Show(FindForm());
		}

		/// <summary>
		/// Procedure that indicates if we can copy any text.
		/// </summary>
		public Boolean CanCopy()
		{
			return TextArea.SelectionManager.HasSomethingSelected;
		}

		/// <summary>
		/// Procedure that indicates if we can cut any text.
		/// </summary>
		public Boolean CanCut()
		{
			return TextArea.SelectionManager.HasSomethingSelected; ;
		}

		/// <summary>
		/// Procedure that indicates if we can delete any text.
		/// </summary>
		public Boolean CanDelete()
		{
			// Delete is enabled on the same rule as Copy: only when text is selected.
			return CanCopy();
		}

		/// <summary>
		/// Procedure that determines if we can XAML-format any text.
		/// </summary>
		public Boolean CanFormatXaml()
		{
			// Formatting needs a document with some non-whitespace text, not a selection.
			return CanSelectAll();
		}

		/// <summary>
		/// Procedure that indicates if we can paste any text.
		/// </summary>
		public new Boolean CanPaste()
		{
			return TextArea.ClipboardHandler.EnablePaste;
		}

		/// <summary>
		/// Procedure that indicates if we can redo any actions.
		/// </summary>
		public Boolean CanRedo()
		{
			return Document.UndoStack.CanRedo;
		}

		/// <summary>
		/// Procedure that indicates if we can select all text.
		/// </summary>
		public Boolean CanSelectAll()
		{
			// Whitespace-only documents count as empty, so Select All and formatting stay disabled
			// for them.
			if (Document.TextContent == null)
				return false;

			if (Document.TextContent.Trim().Equals(String.Empty))
				return false;

			return true;
		}

		/// <summary>
		/// Procedure that determines if we can undo any actions.
		/// </summary>
		public Boolean CanUndo()
		{
			return Document.UndoStack.CanUndo;
		}

		/// <summary>
		/// Procedure that copies the selected text to the system's clipboard.
		/// </summary>
		public void Copy()
		{
			new Copy().Execute(TextArea);
			// Each action returns focus to the text area so typing continues after a menu or
			// toolbar click.
			TextArea.Focus();
		}

		/// <summary>
		/// Procedure that cuts the selected text and places it in the system's clipboard.
		/// </summary>
		public void Cut()
		{
			new Cut().Execute(TextArea);
			TextArea.Focus();
		}

		/// <summary>
		/// Procedure that deletes the selected text.
		/// </summary>
		public void Delete()
		{
			new Delete().Execute(TextArea);
			TextArea.Focus();
		}

		/// <summary>
		/// Procedure that updates the code folding when the text changes.
		/// </summary>
		private void Document_DocumentChanged(object sender, DocumentEventArgs e)
		{
			UpdateFoldings();
		}

		/// <summary>
		/// Procedure that formats the selected text using the XAML formatting rules.
		/// </summary>
		public void FormatXaml()
		{
			// FormatBuffer works on the whole buffer through the XmlFormattingStrategy set in the
			// constructor.
			new FormatBuffer().Execute(TextArea);
			TextArea.Focus();
		}

		/// <summary>
		/// Procedure that initializes the TextEditor's properties and returns 
		/// a properties object.
		/// </summary>
		///<returns>ITextEditorProperties</returns>
		private ITextEditorProperties InitializeProperties()
		{
			DefaultTextEditorProperties properties;

			properties = new DefaultTextEditorProperties();

			properties.Font				= new Font("Consolas", 10);
			properties.IndentStyle	= IndentStyle.Auto;
			properties.ShowSpaces = false;
			// New lines use a single "\n" terminator rather than "\r\n".
			properties.LineTerminator = "\n";
			properties.ShowTabs = false;
			properties.ShowInvalidLines = false;
			properties.ShowEOLMarker = false;
			properties.UseAntiAliasedFont	= true;
			properties.TabIndent			= 3;
			// With nothing selected, Cut and Copy act on the whole current line.
			properties.CutCopyWholeLine		= true;
			properties.LineViewerStyle		= LineViewerStyle.None;
			properties.MouseWheelScrollDown = true;
			properties.MouseWheelTextZoom	= true;
			properties.AllowCaretBeyondEOL	= false;
			properties.AutoInsertCurlyBracket = true;
			properties.BracketMatchingStyle = BracketMatchingStyle.After;
			properties.ConvertTabsToSpaces	= false;
			properties.ShowMatchingBracket  = true;
			properties.EnableFolding		= true;
			properties.ShowVerticalRuler	= false;
            properties.IsIconBarVisible     = false;
            // Encoding.Unicode is UTF-16, set on the editor properties.
            properties.Encoding             = Encoding.Unicode;

			return properties;
		}

		/// <summary>
		/// Procedure that pastes in the editor's text, the text contained in the
		/// clipboard using the current cursor position.
		/// </summary>
		public void Paste()
		{
			new Paste().Execute(TextArea);
			TextArea.Focus();
		}

		/// <summary>
		/// Procedure that selects all the text in the editor.
		/// </summary>
		public void SelectAll()
		{
			new SelectWholeDocument().Execute(TextArea);
			TextArea.Focus();
		}

		/// <summary>
		/// Procedure that selects a specific portion of the text strating at the <param ref="start"/>
		/// and continuing <param ref="length"/> characters.
		/// </summary>
		public void SelectText(Int32 start, Int32 length)
		{
			Int32 len = Document.TextLength;
			// When the range runs past the end, length is cut so it stops at the end; for a text of
			// 10 characters, start 4 and length 10 give length 6, ending at offset 10.
			if (len < start + length)
				length = len - start;

			// The caret is moved to the end of the range before the selection is set, so the
			// selected text is brought into view.
			TextArea.Caret.Position = Document.OffsetToPosition(start + length);
			TextArea.SelectionManager.ClearSelection();
			TextArea.SelectionManager.SetSelection(new DefaultSelection(Document, 
				Document.OffsetToPosition(start), Document.OffsetToPosition(start + length)));

			Refresh();
		}

		/// <summary>
		/// Procedure that updates the code folding inside the text
		/// editor.
		/// </summary>
		public void UpdateFoldings()
		{
			// The file name argument is empty and the parse information null.
			Document.FoldingManager.UpdateFoldings(String.Empty, null);
			// Only the fold margin is repainted, not the whole text area.
			TextArea.Refresh(TextArea.FoldMargin);
		}

    }
}
