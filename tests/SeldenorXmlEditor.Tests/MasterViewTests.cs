/*
 * Tests that drive the editor's main window, mostly through the controls a user would click, and
 * check the document tree, the editor text, the title and the details text. Each test starts from
 * an empty window and a new temporary folder, and its answers to dialogs come from the scripted
 * Interaction object. Documents are opened either with menu commands or by calling Presenter.Open
 * directly. Parallel runs are switched off for the whole assembly, so the tests that look forms up
 * in Application.OpenForms cannot find a form opened by another test.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Seldenor.XmlEditor.Presentation.Views;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Seldenor.XmlEditor.Tests
{
    public class MasterViewTests : EditorWindow
    {
        [Fact]
        public void FileOpenedAtStartIsShownOnce()
        {
            // Calling Presenter.Open directly opens the file without any open-file question, the
            // same way a file opened at start-up would be.
            Presenter.Open(Write("start.xml", "<a/>"));

            Assert.Equal(new[] { "start.xml" }, NodeTexts);
            Assert.Equal("<a/>", Editor.Text);
            Assert.Equal("start.xml - Seldenor's XML Editor", View.Text);

            // A document node is selected before and after New, so the assert below also checks
            // that selecting the start file again does not add it a second time.
            Tree.SelectedNode = Tree.Nodes[0];
            Click("newMenu");
            Tree.SelectedNode = Tree.Nodes[0];
            Assert.Equal(new[] { "start.xml", "New Document" }, NodeTexts);
        }

        [Fact]
        public void NewOpenAndDropAddDocuments()
        {
            Click("newTool");
            Assert.Equal("New Document - Seldenor's XML Editor", View.Text);
            Assert.Equal("", Editor.Text);

            // When openMenu asks where to open from, the scripted answer is this path.
            Interaction.FileToOpen = Write("opened.xml", "<b/>");
            Click("openMenu");
            Assert.Equal("<b/>", Editor.Text);

            // The FileDrop format carries a string array of paths, which is the same shape a drag
            // from the shell would deliver.
            var drop = new DataObject(DataFormats.FileDrop, new[] { Write("dropped.xml", "<c/>") });
            // A real drag cannot be simulated here, so the window's non-public OnDragDrop handler
            // is found by its (object, DragEventArgs) signature and invoked with the tree as
            // sender.
            typeof(MasterView).GetMethod("OnDragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                null, new[] { typeof(object), typeof(DragEventArgs) }, null)
                .Invoke(View, new object[] { Tree, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.All) });
            // Nodes appear in the order the documents were added: new, then opened, then dropped.
            Assert.Equal(new[] { "New Document", "opened.xml", "dropped.xml" }, NodeTexts);
            Assert.Equal("dropped.xml - Seldenor's XML Editor", View.Text);
        }

        [Fact]
        public void MissingFileShowsErrorAndAddsNothing()
        {
            // No file is written at this path, so opening it fails.
            Interaction.FileToOpen = Path.Combine(Folder, "missing.xml");
            Click("openTool");

            Assert.Single(Interaction.Errors);
            Assert.Empty(NodeTexts);
            // With no document open, the title is the bare product name.
            Assert.Equal("Seldenor's XML Editor", View.Text);
        }

        [Fact]
        public void SelectedNodeBecomesCurrent()
        {
            Presenter.Open(Write("first.xml", "<first/>"));
            Presenter.Open(Write("second.xml", "<second/>"));
            Interaction.SchemaFile = Write("s.xsd", Schema);
            // The schema is attached to whichever node is selected, here the second document, and
            // it appears as that node's child.
            Tree.SelectedNode = Tree.Nodes[1];
            Click("openSchemaContextTool");

            Tree.SelectedNode = Tree.Nodes[0];
            Assert.Equal("first.xml - Seldenor's XML Editor", View.Text);
            Assert.Equal("<first/>", Editor.Text);
            // Details describe the document file itself.
            Assert.StartsWith("File: " + Path.Combine(Folder, "first.xml"), Details);

            // Selecting the schema child puts the schema text in the editor and its name in the
            // title, while Details still describe the parent document.
            Tree.SelectedNode = Tree.Nodes[1].Nodes[0];
            Assert.Equal("s.xsd - Seldenor's XML Editor", View.Text);
            Assert.Equal(Schema, Editor.Text);
            Assert.StartsWith("File: " + Path.Combine(Folder, "second.xml"), Details);
        }

        [Fact]
        public void EditCommandsFollowTheEditor()
        {
            Click("newMenu");
            Assert.False(IsEnabled("undoMenu"));
            Assert.False(IsEnabled("selectAllToolStripMenuItem"));

            Type("<a/>");
            Assert.True(IsEnabled("undoTool"));
            Click("undoMenu");
            Assert.Equal("", Editor.Text);
            Click("redoTool");
            Assert.Equal("<a/>", Editor.Text);
            // Redo turns off once no more steps are left to redo.
            Assert.False(IsEnabled("redoMenu"));

            // Copy stays off until there is a selection.
            Assert.False(IsEnabled("copyMenu"));
            Click("selectAllToolStripMenuItem");
            Click("copyTool");
            // Cut removes the selected text and puts it on the clipboard, so the editor is empty
            // and paste becomes available.
            Click("cutMenu");
            Assert.Equal("", Editor.Text);
            Assert.True(IsEnabled("pasteMenu"));
            Click("pasteTool");
            Click("pasteMenu");
            // Each of the two pastes inserts the copied text once, so it ends up twice.
            Assert.Equal("<a/><a/>", Editor.Text);
        }

        [Fact]
        public void FindAndReplaceSelectsAndReplacesMatches()
        {
            Presenter.Open(Write("f.xml", "<a><b/><b/><b/></a>"));
            Click("findAndReplaceMenu");
            // The dialog is found by its title, and Single fails if the dialog is not open or is
            // open more than once.
            Form dialog = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Find and replace");
            dialog.Controls["findText"].Text = "<b/>";
            dialog.Controls["replaceText"].Text = "<c/>";

            ((Button)dialog.Controls["findNext"]).PerformClick();
            // The first "<b/>" starts right after "<a>", at index 3.
            Assert.Equal(3, Editor.TextArea.SelectionStart);
            Assert.Equal("<b/>", Editor.TextArea.SelectedText);

            ((Button)dialog.Controls["replace"]).PerformClick();
            Assert.Equal("<a><c/><b/><b/></a>", Editor.Text);
            // Replace swaps the selected "<b/>" for "<c/>", which has the same length, and then
            // selects the next match, which starts at 3 + 4 = 7.
            Assert.Equal(7, Editor.TextArea.SelectionStart);

            ((Button)dialog.Controls["replaceAll"]).PerformClick();
            Assert.Equal("<a><c/><c/><c/></a>", Editor.Text);
            ((Button)dialog.Controls["findNext"]).PerformClick();
            // After Replace All no "<b/>" is left, so Find Next reports that nothing was found.
            Assert.Equal("Not found.", dialog.Controls["status"].Text);
            // Closing the dialog keeps it out of Application.OpenForms for later tests.
            dialog.Close();
        }

        [Fact]
        public void SaveAsksWhereOnlyTheFirstTime()
        {
            Click("newMenu");
            // A new, unchanged document cannot be saved.
            Assert.False(IsEnabled("saveMenu"));
            Type("<a/>");
            Assert.True(IsEnabled("saveTool"));

            string saved = Path.Combine(Folder, "saved.xml");
            // Only one save location is queued, so a second save-location question would get
            // Cancel.
            Interaction.FilesToSave.Enqueue(saved);
            Click("saveMenu");
            Assert.Equal("<a/>", File.ReadAllText(saved));
            Assert.Equal(new[] { "saved.xml" }, NodeTexts);
            Assert.Equal("saved.xml - Seldenor's XML Editor", View.Text);
            Assert.False(IsEnabled("saveMenu"));

            Type("<b/>");
            Click("saveTool");
            // The second Save writes to the same file without asking, since the queue is already
            // empty.
            Assert.Equal("<b/>", File.ReadAllText(saved));

            string copy = Path.Combine(Folder, "copy.xml");
            Interaction.FilesToSave.Enqueue(copy);
            // Save As always asks, and the node then takes the new name.
            Click("saveAsMenu");
            Assert.Equal("<b/>", File.ReadAllText(copy));
            Assert.Equal(new[] { "copy.xml" }, NodeTexts);
        }

        [Fact]
        public void SaveAllSavesEveryDirtyDocument()
        {
            Presenter.Open(Write("one.xml", "<a/>"));
            // Type edits the current document, which is one.xml at this point.
            Type("<one/>");
            Presenter.Open(Write("two.xml", "<a/>"));
            Assert.True(IsEnabled("saveAllTool"));

            Click("saveAllMenu");
            Assert.Equal("<one/>", File.ReadAllText(Path.Combine(Folder, "one.xml")));
            // two.xml was never changed, so it still holds its original text.
            Assert.Equal("<a/>", File.ReadAllText(Path.Combine(Folder, "two.xml")));
            // Once nothing is dirty, Save All is switched off.
            Assert.False(IsEnabled("saveAllMenu"));
        }

        [Fact]
        public void CloseAsksToSaveADirtyDocument()
        {
            Presenter.Open(Write("c.xml", "<a/>"));
            Type("<b/>");

            // With Cancel the close is abandoned and the document stays open.
            Interaction.SaveDocumentAnswer = DialogResult.Cancel;
            Click("closeMenu");
            Assert.Equal(new[] { "c.xml" }, NodeTexts);

            Interaction.SaveDocumentAnswer = DialogResult.Yes;
            Click("closeContextTool");
            Assert.Empty(NodeTexts);
            // With Yes the edited text is saved before the document closes.
            Assert.Equal("<b/>", File.ReadAllText(Path.Combine(Folder, "c.xml")));
            Assert.Equal("Seldenor's XML Editor", View.Text);
            Assert.False(IsEnabled("closeTool"));
            // The save question is asked on each close attempt, once for the cancelled attempt and
            // once for the completed one.
            Assert.Equal(new[] { "AskIfSaveDocument", "AskIfSaveDocument" }, Interaction.Questions);
        }

        [Fact]
        public void SchemaValidatesTheDocument()
        {
            Presenter.Open(Write("v.xml", "<a><b>1</b></a>"));
            // Without a schema, only well-formedness is checked.
            Assert.EndsWith("Document sintax check successful!", Details);

            Interaction.SchemaFile = Write("v.xsd", Schema);
            Click("openSchemaContextTool");
            Assert.Equal(new[] { "v.xsd" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Contains("Schema: " + Interaction.SchemaFile, Details);
            Assert.EndsWith("Document sintax check successful!", Details);

            Type("<a><b>x</b></a>");
            // "x" is not an xs:int, so the schema error names element b.
            Assert.Contains("'b'", Details);

            // The schema node is selected so that Close removes the schema and not the document.
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
            Click("closeMenu");
            Assert.Empty(Tree.Nodes[0].Nodes);
            // With the schema gone, the same invalid text passes again, because it is still well
            // formed.
            Assert.EndsWith("Document sintax check successful!", Details);
        }

        [Fact]
        public void StyleIsAppliedAndItsOutputShown()
        {
            Presenter.Open(Write("t.xml", "<a><b>x</b></a>"));
            // Apply stays off until a style sheet is attached.
            Assert.False(IsEnabled("applyStyleContextTool"));

            Interaction.StyleFile = Write("t.xslt", Style);
            Click("openStyleContextTool");
            Assert.Equal("t.xslt", Tree.Nodes[0].Nodes[0].Text);
            Click("applyStyleContextTool");
            // The output path comes from ShowTrasformedDocument; the style writes one p for the
            // single b.
            Assert.Equal("<p>x</p>", File.ReadAllText(Interaction.TransformedFile));

            // The style file on disk is broken after it has been attached, and the test expects
            // the next apply to report exactly one error.
            File.WriteAllText(Interaction.StyleFile, Style.Replace("select='.'", "select='@@'"));
            Click("applyStyleContextTool");
            Assert.Single(Interaction.Errors);
        }

        [Fact]
        public void AboutShowsProductAndVersion()
        {
            string shown = null;
            // A Forms timer ticks on this thread's message loop, so it can reach the About box and
            // close it even while the click that opened it has not yet returned.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                var about = Application.OpenForms.OfType<AboutBox>().FirstOrDefault();
                // The box may not be open yet at the first ticks, so the timer keeps polling every
                // 100 ms.
                if (about == null) return;
                timer.Stop();
                shown = about.Controls["info"].Text;
                about.Close();
            };
            timer.Start();
            Click("aboutToolStripMenuItem");

            // Carriage returns are removed, so the check does not depend on the line endings used
            // in the label.
            Assert.Equal("Seldenor's XML Editor\nVersion 1.0.0.0", shown.Replace("\r", ""));
        }

        [Fact]
        public void ExitSavesWhatTheUserWantsThenCloses()
        {
            Presenter.Open(Write("e.xml", "<a/>"));
            // The text is set on the presenter's document directly, with no view involved, and
            // this makes e.xml dirty.
            Presenter.CurrentDocument.Text = "<e/>";
            // The New command adds a second document, which becomes current and is given its own
            // text.
            Presenter.NewCommand.Invoke();
            Presenter.CurrentDocument.Text = "<new/>";
            Interaction.SaveFilesOnClose = true;
            bool stayed = false;

            // The window runs as the Bootstrapper runs it, until the application exits.
            var application = new Thread(() =>
            {
                // The window is built on the same Presenter, so it holds the two documents set up
                // above.
                var window = new MasterView(Presenter);
                window.Shown += delegate
                {
                    // The first Exit has closing cancelled, so the window should still be visible
                    // afterwards.
                    Interaction.CancelClosing = true;
                    Field<ToolStripItem>(window, "exitMenu").PerformClick();
                    stayed = window.Visible;
                    Interaction.CancelClosing = false;
                    // The second Exit is allowed, which closes the window, ends Application.Run
                    // and lets the thread finish.
                    Field<ToolStripItem>(window, "exitMenu").PerformClick();
                };
                Application.Run(window);
            });
            application.Start();

            // The wait is limited to 20 seconds, so a window that never closes fails the test
            // instead of hanging the run.
            Assert.True(application.Join(20000));
            Assert.True(stayed);
            Assert.Equal("<e/>", File.ReadAllText(Path.Combine(Folder, "e.xml")));
            // Each Exit asks the save question and then the cancel question, in that order.
            Assert.Equal(new[] { "AskIfSaveFilesOnClose", "AskIfCancelClosing", "AskIfSaveFilesOnClose", "AskIfCancelClosing" }, Interaction.Questions);
        }
    }
}
