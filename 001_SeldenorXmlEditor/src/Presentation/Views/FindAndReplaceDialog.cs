using System;
using System.Drawing;
using System.Windows.Forms;

namespace Seldenor.XmlEditor.Presentation.Views
{
	/// <summary>
	/// Finds text in the editor, from the end of its selection on and round to the start, and
	/// replaces the found text, or every match at once.
	/// </summary>
	internal class FindAndReplaceDialog : Form
	{
		private readonly XmlTextEditor editor;
		private readonly TextBox findText = new TextBox();
		private readonly TextBox replaceText = new TextBox();
		private readonly Label status = new Label();

		public FindAndReplaceDialog(XmlTextEditor editor)
		{
			this.editor = editor;

			AddRow("Find:", findText, "findText", 12);
			AddRow("Replace with:", replaceText, "replaceText", 40);
			AddButton("Find next", "findNext", 12, OnFindNext);
			AddButton("Replace", "replace", 100, OnReplace);
			AddButton("Replace all", "replaceAll", 188, OnReplaceAll);
			status.Name = "status";
			status.Location = new Point(12, 100);
			status.Size = new Size(260, 20);
			Controls.Add(status);

			Text = "Find and replace";
			ClientSize = new Size(284, 125);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		private void AddRow(string caption, TextBox box, string name, int top)
		{
			var label = new Label();
			label.Text = caption;
			label.Location = new Point(12, top + 3);
			label.Size = new Size(80, 20);
			box.Name = name;
			box.Location = new Point(95, top);
			box.Size = new Size(177, 20);
			Controls.Add(label);
			Controls.Add(box);
		}

		private void AddButton(string caption, string name, int left, EventHandler click)
		{
			var button = new Button();
			button.Text = caption;
			button.Name = name;
			button.Location = new Point(left, 70);
			button.Size = new Size(84, 23);
			button.Click += click;
			Controls.Add(button);
		}

		private void OnFindNext(object sender, EventArgs e)
		{
			FindNext();
		}

		/// <summary>
		/// Replaces the selection when it is the text searched for, then finds the next match.
		/// </summary>
		private void OnReplace(object sender, EventArgs e)
		{
			if (findText.Text.Length > 0 && editor.TextArea.SelectedText == findText.Text)
			{
				editor.TextArea.SelectedText = replaceText.Text;
			}
			FindNext();
		}

		/// <summary>
		/// Replaces every match in one edit, which one undo takes back.
		/// </summary>
		private void OnReplaceAll(object sender, EventArgs e)
		{
			if (findText.Text.Length == 0) return;

			string text = editor.Text;
			if (text.IndexOf(findText.Text, StringComparison.Ordinal) < 0)
			{
				status.Text = "Not found.";
				return;
			}
			status.Text = string.Empty;
			editor.SelectAll();
			editor.TextArea.SelectedText = text.Replace(findText.Text, replaceText.Text);
		}

		private void FindNext()
		{
			if (findText.Text.Length == 0) return;

			string text = editor.Text;
			int index = text.IndexOf(findText.Text, editor.TextArea.SelectionStart + editor.TextArea.SelectionLength, StringComparison.Ordinal);
			if (index < 0) index = text.IndexOf(findText.Text, StringComparison.Ordinal);

			if (index < 0)
			{
				status.Text = "Not found.";
				return;
			}
			status.Text = string.Empty;
			editor.SelectText(index, findText.Text.Length);
		}
	}
}
