/*
 * Main window that lays out the controls, then wires them to a MasterPresenter passed in from
 * outside. The constructor builds the controls and subscribes to the presenter's PropertyChanged
 * and Documents.CollectionChanged events. It then registers presenter and editor commands with
 * CommandManager.Instance against menu items and tool buttons, and creates tree nodes for
 * documents that are already open. Clicking or selecting a tree node writes
 * presenter.CurrentDocument. When the presenter reports that change, UpdateChildViews hands the
 * matching presenters to the document and details views and collapses or expands the editor panel.
 * Collection changes add or remove DocumentNodeView nodes, and a file dropped on the tree is
 * opened through the presenter.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Seldenor.XmlEditor.Presentation.Commands;
using Seldenor.XmlEditor.Presentation.Presenters;

namespace Seldenor.XmlEditor.Presentation.Views
{
	/// <summary>
	/// The form that acts as the container of other controls in the interface. 
	/// The controls on this form are arranged using docking facilities of Windows Forms layout 
	/// and do not store other control instances except tree view which acts as a 
	/// navigator between open documents.
	/// Layout is arranged with two nested <see cref="SplitContainer"/> instances. In outer 
	/// container the left panel contains control navigator (see <see cref="DocumentTree"/>) 
	/// while right panel is collapsed until a document is loaded: in this state it contains 
	/// a <see cref="DocumentView"/> control filling all available space. 
	/// When a document is loaded, <see cref="Documents"/> collection is updated, and a new 
	/// instance of <see cref="DocumentNodeView"/> is spawned as a child node of tree view 
	/// control in left panel. Then the right panel of outer container is uncollapsed.
	/// The inner container is considered a vertical box with two controls laid out as rows:
	/// top side is control navigator, while bottom side contains the document details view;
	/// both are located at left panel of the outer container.
	/// Control navigator <see cref="DocumentTree"/> is a tree control containing icons for 
	/// each loaded document and its related resource file(s), such as schema documents 
	/// and style sheets.
	/// The interface is designed to follow MVP user controls pattern. The form is a container 
	/// of user controls, and does not show any controllable directly by presenter. The presenter
	/// instance is created externally (see <see cref="MasterViewComponent"/>) and passed to this
	/// form as its constructor argument. The form then assigning its controls the presenters
	/// them need. Since user controls are also MVP controls, they must be prepared with
	/// presenters too, however, the view has to sync available instances of controls with
	/// presenter structures themselves, so the form notifies its controls directly, so they 
	/// could request data from provided presenters when the data is ready, such as when the 
	/// presenter notifies the form of a child document it deals with.
	/// </summary>
	public class MasterView : Form
	{
		private readonly MasterPresenter presenter;

		private StatusStrip status;
		private ToolTip toolTip;
		private MenuStrip menu;
		private ToolStrip tools;
		/// <summary>
		/// Panel1 has a fixed width and holds containerLeft. Panel2 holds documentView and is
		/// collapsed whenever there is no current document.
		/// </summary>
		private SplitContainer containerMain;
		/// <summary>
		/// Split horizontally with the splitter locked: the tree sits on top and the details view
		/// fills the fixed bottom panel.
		/// </summary>
		private SplitContainer containerLeft;
		private DocumentDetailsView documentDetailsView;
		/// <summary>
		/// Holds one root-level DocumentNodeView per open document; RemoveTreeNode searches only
		/// these root nodes.
		/// </summary>
		private TreeView documentTree;
		private ImageList images;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem newMenu;
		private ToolStripMenuItem openMenu;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem saveMenu;
		private ToolStripMenuItem saveAsMenu;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem exitMenu;
		/// <summary>
		/// A single instance serves every document: only its Presenter is swapped, so the editor
		/// commands bound in the constructor come from this one object.
		/// </summary>
		private DocumentView documentView;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem undoMenu;
		private ToolStripMenuItem redoMenu;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem cutMenu;
		private ToolStripMenuItem copyMenu;
		private ToolStripMenuItem pasteMenu;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem selectAllToolStripMenuItem;
		private ToolStripMenuItem closeMenu;
		private ContextMenuStrip treeContextMenu;
		private ToolStripMenuItem closeContextTool;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem saveAllMenu;
		private ToolStripButton newTool;
		private ToolStripButton openTool;
		private ToolStripButton saveAllTool;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton cutTool;
		private ToolStripButton copyTool;
		private ToolStripButton pasteTool;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton undoTool;
		private ToolStripButton redoTool;
		private ToolStripButton saveTool;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripMenuItem openSchemaContextTool;
		private ToolStripMenuItem openStyleContextTool;
		private ToolStripMenuItem applyStyleContextTool;
		private ToolStripSeparator toolStripMenuItem6;
		private ToolStripMenuItem findAndReplaceMenu;
		private ToolStripButton closeTool;
		private ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// Owns the tool tip, image list and tree context menu created in InitializeComponent, and
		/// is disposed in Dispose.
		/// </summary>
		private IContainer components = null;

		public MasterView(MasterPresenter presenter)
		{
			this.presenter = presenter;

			// Must run before anything else in the constructor, because documentView, the menu
			// items and the tool buttons are still null until it creates them.
			InitializeComponent();

			//attach event handlers
			this.presenter.PropertyChanged += OnPresenterPropertyChanged;
			this.presenter.Documents.CollectionChanged += OnDocumentsChanged;

			//bind commands to view elements

			//new doc
			CommandManager.Instance.Bindings.Add(this.presenter.NewCommand, newMenu);
			CommandManager.Instance.Bindings.Add(this.presenter.NewCommand, newTool);

			//open doc
			CommandManager.Instance.Bindings.Add(this.presenter.OpenCommand, openMenu);
			CommandManager.Instance.Bindings.Add(this.presenter.OpenCommand, openTool);

			//close doc
			CommandManager.Instance.Bindings.Add(this.presenter.CloseCommand, closeMenu);
			CommandManager.Instance.Bindings.Add(this.presenter.CloseCommand, closeTool);
			CommandManager.Instance.Bindings.Add(this.presenter.CloseCommand, closeContextTool);

			//open doc schema
			CommandManager.Instance.Bindings.Add(this.presenter.OpenSchemaCommand, openSchemaContextTool);

			//open doc style
			CommandManager.Instance.Bindings.Add(this.presenter.OpenStyleCommand, openStyleContextTool);

			//apply doc style
			CommandManager.Instance.Bindings.Add(this.presenter.ApplyStyleCommand, applyStyleContextTool);

			//save doc
			CommandManager.Instance.Bindings.Add(this.presenter.SaveCommand, saveMenu);
			CommandManager.Instance.Bindings.Add(this.presenter.SaveCommand, saveTool);

			//save doc as...
			CommandManager.Instance.Bindings.Add(this.presenter.SaveAsCommand, saveAsMenu);

			//save all docs
			CommandManager.Instance.Bindings.Add(this.presenter.SaveAllCommand, saveAllMenu);
			CommandManager.Instance.Bindings.Add(this.presenter.SaveAllCommand, saveAllTool);

			//app exit
			CommandManager.Instance.Bindings.Add(this.presenter.ExitCommand, exitMenu);

			//editor undo
			CommandManager.Instance.Bindings.Add(documentView.Editor.UndoCommand, undoMenu);
			// Editor commands are bound once to documentView.Editor, not to any document
			// presenter, so switching the current document does not touch these bindings.
			CommandManager.Instance.Bindings.Add(documentView.Editor.UndoCommand, undoTool);

			//editor redo
			CommandManager.Instance.Bindings.Add(documentView.Editor.RedoCommand, redoMenu);
			CommandManager.Instance.Bindings.Add(documentView.Editor.RedoCommand, redoTool);

			//editor cut
			CommandManager.Instance.Bindings.Add(documentView.Editor.CutCommand, cutMenu);
			CommandManager.Instance.Bindings.Add(documentView.Editor.CutCommand, cutTool);

			//editor copy
			CommandManager.Instance.Bindings.Add(documentView.Editor.CopyCommand, copyMenu);
			CommandManager.Instance.Bindings.Add(documentView.Editor.CopyCommand, copyTool);

			//editor paste
			CommandManager.Instance.Bindings.Add(documentView.Editor.PasteCommand, pasteMenu);
			CommandManager.Instance.Bindings.Add(documentView.Editor.PasteCommand, pasteTool);

			//editor find and replace
			CommandManager.Instance.Bindings.Add(documentView.Editor.FindAndReplaceCommand,
										findAndReplaceMenu);

			//editor select all
			CommandManager.Instance.Bindings.Add(documentView.Editor.SelectAllCommand,
										selectAllToolStripMenuItem);

			//initial synchronization
			foreach (var document in presenter.Documents)
			{
				// Documents added before the subscription raised no Add event that this form could
				// see, so their nodes are created here.
				AddTreeNode(document);
			}
			// Applies the caption, child presenters and panel state for whatever CurrentDocument
			// is at construction; with none, the editor panel starts collapsed.
			UpdateChildViews();
		}

		#region Event handler methods

		private void OnPresenterPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only "CurrentDocument" is handled; changes to every other property name are ignored
			// here.
			switch (e.PropertyName)
			{
				case "CurrentDocument":
					UpdateChildViews(); //documentView and treeView has to be updated
					break;
			}
		}

		/// <summary>
		/// Assigns current document presenter and document details presenter, as well as form's 
		/// caption.
		/// </summary>
		private void UpdateChildViews()
		{
			if (presenter.CurrentDocument == null)
			{
				documentView.Presenter = null;
				documentDetailsView.Presenter = null;

				// With no document, only the tree and the details view stay visible.
				containerMain.Panel2Collapsed = true;

				Text = "Seldenor's XML Editor";
			}
			else
			{
				documentView.Presenter = presenter.CurrentDocument;
				// For a Name of "a.xml" the caption becomes "a.xml - Seldenor's XML Editor"; a
				// null or empty Name gives "[undefined] - Seldenor's XML Editor".
				Text = string.IsNullOrEmpty(presenter.CurrentDocument.Name)
							? "[undefined] - Seldenor's XML Editor"
							: presenter.CurrentDocument.Name + " - Seldenor's XML Editor";

				// A top-level document shows its own details. A child document presenter shows the
				// details of the document it belongs to, reached through its Document property.
				// Any other presenter type clears the details view.
				if (presenter.CurrentDocument is DocumentPresenter)
				{
					documentDetailsView.Presenter = (DocumentPresenter)presenter.CurrentDocument;
				}
				else if (presenter.CurrentDocument is ChildDocumentPresenterBase)
				{
					documentDetailsView.Presenter = ((ChildDocumentPresenterBase)presenter.CurrentDocument).Document;
				}
				else
				{
					documentDetailsView.Presenter = null;
				}

				if (containerMain.Panel2Collapsed) containerMain.Panel2Collapsed = false;
			}
		}

		/// <summary>
		/// Updates <see cref="DocumentTree"/> tree control to reflect changes in document collection.
		/// </summary>
		private void OnDocumentsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Only Add and Remove are handled, so Replace, Move and Reset leave the tree
			// unchanged. Each item is cast to DocumentPresenter, and an item of another type
			// throws InvalidCastException.
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (var newItem in e.NewItems)
					{
						AddTreeNode((DocumentPresenter)newItem);
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (var oldItem in e.OldItems)
					{
						RemoveTreeNode((DocumentPresenter)oldItem);
					}
					break;
			}
		}

		private void AddTreeNode(DocumentPresenter documentPresenter)
		{
			// Every node shares the same context menu, so its close, schema and style entries
			// appear on every document node.
			var newNode = new DocumentNodeView(documentPresenter);
			newNode.ContextMenuStrip = treeContextMenu;
			documentTree.Nodes.Add(newNode);
		}

		private void RemoveTreeNode(DocumentPresenter documentPresenter)
		{
			DocumentNodeView uiRootNode = null;
			// Takes the first root node whose Presenter is the given presenter;
			// non-DocumentNodeView nodes are skipped.
			foreach (var uiNode in documentTree.Nodes)
			{
				if (!(uiNode is DocumentNodeView)) continue;
				var castedNode = (DocumentNodeView)uiNode;
				if (castedNode.Presenter != documentPresenter) continue;

				uiRootNode = castedNode; break;
			}

			if (uiRootNode == null) return; //there is no such element

			// The node is detached from its presenter before it leaves the tree.
			uiRootNode.DetachPresenter();
			documentTree.Nodes.Remove(uiRootNode);
		}

		private void OnNodeSelected(object sender, TreeViewEventArgs e)
		{
			// A node whose Tag is not a DocumentPresenterBase yields null through the as cast.
			// Once the presenter reports the change, that collapses the editor panel.
			presenter.CurrentDocument = e.Node.Tag as DocumentPresenterBase;
		}

		private void OnNodeClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Right-clicking a node does not change the TreeView selection, and AfterSelect does
			// not fire for a node that is already selected. This handler makes the clicked node
			// current in both cases, so the context menu follows the clicked document.
			presenter.CurrentDocument = e.Node.Tag as DocumentPresenterBase;
		}

		#endregion

		#region Event threw into the interface

		private void OnAboutClick(object sender, EventArgs e)
		{
			// The using block disposes the dialog after the modal ShowDialog returns.
			using (var dlgAbout = new AboutBox())
			{
				dlgAbout.ShowDialog(this);
			}
		}

		private void OnDragEnter(object sender, DragEventArgs e)
		{
			// Only file-drop data is accepted; for anything else Effect stays at its default and
			// the drop is refused.
			if (!e.Data.GetDataPresent(DataFormats.FileDrop, false)) return;
			e.Effect = DragDropEffects.All;
		}

		private void OnDragDrop(object sender, DragEventArgs e)
		{
			// Only the first dropped file is opened, and the rest are ignored; a null or empty
			// array does nothing.
			var fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (fileNames != null && fileNames.Length > 0)
			{
				presenter.Open(fileNames[0]);
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// Disposing components releases the tool tip, the image list and the context menu it
			// owns.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// containerMain is added to Controls first, so docking lays it out last and its Fill takes
		/// the space left by the menu, tool strip and status strip. The image keys set here
		/// ("document" at index 0 and so on) are the names the tree's ImageKey refers to.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			var resources = new ComponentResourceManager(typeof(MasterView));
			this.status = new StatusStrip();
			this.toolTip = new ToolTip(this.components);
			this.menu = new MenuStrip();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.saveAsMenu = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.editToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem3 = new ToolStripSeparator();
			this.toolStripMenuItem4 = new ToolStripSeparator();
			this.selectAllToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem6 = new ToolStripSeparator();
			this.findAndReplaceMenu = new ToolStripMenuItem();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.tools = new ToolStrip();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.containerMain = new SplitContainer();
			this.containerLeft = new SplitContainer();
			this.documentTree = new TreeView();
			this.images = new ImageList(this.components);
			this.documentDetailsView = new DocumentDetailsView();
			this.documentView = new DocumentView();
			this.treeContextMenu = new ContextMenuStrip(this.components);
			this.toolStripMenuItem5 = new ToolStripSeparator();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.newTool = new ToolStripButton();
			this.openTool = new ToolStripButton();
			this.closeTool = new ToolStripButton();
			this.saveTool = new ToolStripButton();
			this.saveAllTool = new ToolStripButton();
			this.undoTool = new ToolStripButton();
			this.redoTool = new ToolStripButton();
			this.cutTool = new ToolStripButton();
			this.copyTool = new ToolStripButton();
			this.pasteTool = new ToolStripButton();
			this.newMenu = new ToolStripMenuItem();
			this.openMenu = new ToolStripMenuItem();
			this.closeMenu = new ToolStripMenuItem();
			this.saveMenu = new ToolStripMenuItem();
			this.saveAllMenu = new ToolStripMenuItem();
			this.exitMenu = new ToolStripMenuItem();
			this.undoMenu = new ToolStripMenuItem();
			this.redoMenu = new ToolStripMenuItem();
			this.cutMenu = new ToolStripMenuItem();
			this.copyMenu = new ToolStripMenuItem();
			this.pasteMenu = new ToolStripMenuItem();
			this.closeContextTool = new ToolStripMenuItem();
			this.openSchemaContextTool = new ToolStripMenuItem();
			this.openStyleContextTool = new ToolStripMenuItem();
			this.applyStyleContextTool = new ToolStripMenuItem();
			this.menu.SuspendLayout();
			this.tools.SuspendLayout();
			this.containerMain.Panel1.SuspendLayout();
			this.containerMain.Panel2.SuspendLayout();
			this.containerMain.SuspendLayout();
			this.containerLeft.Panel1.SuspendLayout();
			this.containerLeft.Panel2.SuspendLayout();
			this.containerLeft.SuspendLayout();
			this.treeContextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// status
			// 
			this.status.Location = new Point(0, 469);
			this.status.Name = "status";
			this.status.Size = new Size(632, 22);
			this.status.TabIndex = 2;
			this.status.Text = "StatusStrip";
			// 
			// menu
			// 
			this.menu.Items.AddRange(new ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.editToolStripMenuItem,
				this.helpToolStripMenuItem});
			this.menu.Location = new Point(0, 0);
			this.menu.Name = "menu";
			this.menu.Size = new Size(632, 24);
			this.menu.TabIndex = 3;
			this.menu.Text = "menu";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.newMenu,
				this.openMenu,
				this.closeMenu,
				this.toolStripMenuItem1,
				this.saveMenu,
				this.saveAsMenu,
				this.saveAllMenu,
				this.toolStripMenuItem2,
				this.exitMenu});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new Size(35, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(160, 6);
			// 
			// saveAsMenu
			// 
			this.saveAsMenu.Enabled = false;
			this.saveAsMenu.Name = "saveAsMenu";
			this.saveAsMenu.Size = new Size(163, 22);
			this.saveAsMenu.Text = "Save as...";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(160, 6);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.undoMenu,
				this.redoMenu,
				this.toolStripMenuItem3,
				this.cutMenu,
				this.copyMenu,
				this.pasteMenu,
				this.toolStripMenuItem4,
				this.selectAllToolStripMenuItem,
				this.toolStripMenuItem6,
				this.findAndReplaceMenu});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new Size(37, 20);
			this.editToolStripMenuItem.Text = "Edit";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new Size(199, 6);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new Size(199, 6);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.A;
			this.selectAllToolStripMenuItem.Size = new Size(202, 22);
			this.selectAllToolStripMenuItem.Text = "Select &all";
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new Size(199, 6);
			// 
			// findAndReplaceMenu
			// 
			this.findAndReplaceMenu.Name = "findAndReplaceMenu";
			this.findAndReplaceMenu.ShortcutKeys = Keys.Control | Keys.F;
			this.findAndReplaceMenu.Size = new Size(202, 22);
			this.findAndReplaceMenu.Text = "Find and replace";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new Size(40, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Image = Properties.Resources.help;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new Size(152, 22);
			this.aboutToolStripMenuItem.Text = "About...";
			this.aboutToolStripMenuItem.Click += new EventHandler(this.OnAboutClick);
			// 
			// tools
			// 
			this.tools.Items.AddRange(new ToolStripItem[] {
				this.newTool,
				this.openTool,
				this.closeTool,
				this.toolStripSeparator3,
				this.saveTool,
				this.saveAllTool,
				this.toolStripSeparator1,
				this.undoTool,
				this.redoTool,
				this.toolStripSeparator2,
				this.cutTool,
				this.copyTool,
				this.pasteTool});
			this.tools.Location = new Point(0, 24);
			this.tools.Name = "tools";
			this.tools.Size = new Size(632, 25);
			this.tools.TabIndex = 4;
			this.tools.Text = "tools";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 25);
			// 
			// containerMain
			// 
			this.containerMain.Dock = DockStyle.Fill;
			this.containerMain.FixedPanel = FixedPanel.Panel1;
			this.containerMain.Location = new Point(0, 49);
			this.containerMain.Name = "containerMain";
			this.containerMain.Panel1.Controls.Add(this.containerLeft);
			this.containerMain.Panel2.Controls.Add(this.documentView);
			this.containerMain.Size = new Size(632, 420);
			this.containerMain.SplitterDistance = 189;
			this.containerMain.TabIndex = 5;
			// 
			// containerLeft
			// 
			this.containerLeft.Dock = DockStyle.Fill;
			this.containerLeft.FixedPanel = FixedPanel.Panel2;
			this.containerLeft.IsSplitterFixed = true;
			this.containerLeft.Location = new Point(0, 0);
			this.containerLeft.Name = "containerLeft";
			this.containerLeft.Orientation = Orientation.Horizontal;
			this.containerLeft.Panel1.Controls.Add(this.documentTree);
			this.containerLeft.Panel2.Controls.Add(this.documentDetailsView);
			this.containerLeft.Size = new Size(189, 420);
			this.containerLeft.SplitterDistance = 320;
			this.containerLeft.TabIndex = 0;
			// 
			// documentTree
			// 
			this.documentTree.AllowDrop = true;
			this.documentTree.Cursor = Cursors.Default;
			this.documentTree.Dock = DockStyle.Fill;
			this.documentTree.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.documentTree.FullRowSelect = true;
			this.documentTree.ImageKey = "document";
			this.documentTree.ImageList = this.images;
			this.documentTree.Indent = 20;
			this.documentTree.Location = new Point(0, 0);
			this.documentTree.Name = "documentTree";
			this.documentTree.SelectedImageIndex = 0;
			this.documentTree.ShowNodeToolTips = true;
			this.documentTree.Size = new Size(189, 320);
			this.documentTree.TabIndex = 0;
			this.documentTree.DragDrop += new DragEventHandler(this.OnDragDrop);
			this.documentTree.AfterSelect += new TreeViewEventHandler(this.OnNodeSelected);
			this.documentTree.DragEnter += new DragEventHandler(this.OnDragEnter);
			this.documentTree.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.OnNodeClick);
			// 
			// images
			// 
			this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = Color.Transparent;
			this.images.Images.SetKeyName(0, "document");
			this.images.Images.SetKeyName(1, "schema");
			this.images.Images.SetKeyName(2, "style");
			this.images.Images.SetKeyName(3, "style2");
			this.images.Images.SetKeyName(4, "schema2");
			// 
			// documentDetailsView
			// 
			this.documentDetailsView.AutoScroll = true;
			this.documentDetailsView.BackColor = Color.LightYellow;
			this.documentDetailsView.Dock = DockStyle.Fill;
			this.documentDetailsView.Location = new Point(0, 0);
			this.documentDetailsView.Name = "documentDetailsView";
			this.documentDetailsView.Presenter = null;
			this.documentDetailsView.Size = new Size(189, 96);
			this.documentDetailsView.TabIndex = 0;
			// 
			// documentView
			// 
			this.documentView.Dock = DockStyle.Fill;
			this.documentView.Location = new Point(0, 0);
			this.documentView.Name = "documentView";
			this.documentView.Presenter = null;
			this.documentView.Size = new Size(439, 420);
			this.documentView.TabIndex = 0;
			// 
			// treeContextMenu
			// 
			this.treeContextMenu.Items.AddRange(new ToolStripItem[] {
				this.closeContextTool,
				this.toolStripMenuItem5,
				this.openSchemaContextTool,
				this.openStyleContextTool,
				this.applyStyleContextTool});
			this.treeContextMenu.Name = "treeContextMenu";
			this.treeContextMenu.Size = new Size(163, 98);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new Size(159, 6);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 25);
			// 
			// newTool
			// 
			this.newTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.newTool.Image = Properties.Resources.page_white_code;
			this.newTool.ImageTransparentColor = Color.Magenta;
			this.newTool.Name = "newTool";
			this.newTool.Size = new Size(23, 22);
			this.newTool.Text = "New";
			// 
			// openTool
			// 
			this.openTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.openTool.Image = Properties.Resources.folder_page_white;
			this.openTool.ImageTransparentColor = Color.Magenta;
			this.openTool.Name = "openTool";
			this.openTool.Size = new Size(23, 22);
			this.openTool.Text = "Open...";
			// 
			// closeTool
			// 
			this.closeTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.closeTool.Image = Properties.Resources.page_white_delete;
			this.closeTool.ImageTransparentColor = Color.Magenta;
			this.closeTool.Name = "closeTool";
			this.closeTool.Size = new Size(23, 22);
			this.closeTool.Text = "Close";
			// 
			// saveTool
			// 
			this.saveTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.saveTool.Enabled = false;
			this.saveTool.Image = Properties.Resources.disk;
			this.saveTool.ImageTransparentColor = Color.Magenta;
			this.saveTool.Name = "saveTool";
			this.saveTool.Size = new Size(23, 22);
			this.saveTool.Text = "Save";
			// 
			// saveAllTool
			// 
			this.saveAllTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.saveAllTool.Image = Properties.Resources.disk_multiple;
			this.saveAllTool.ImageTransparentColor = Color.Magenta;
			this.saveAllTool.Name = "saveAllTool";
			this.saveAllTool.Size = new Size(23, 22);
			this.saveAllTool.Text = "Save all";
			// 
			// undoTool
			// 
			this.undoTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.undoTool.Image = Properties.Resources.arrow_turn_left;
			this.undoTool.ImageTransparentColor = Color.Magenta;
			this.undoTool.Name = "undoTool";
			this.undoTool.Size = new Size(23, 22);
			this.undoTool.Text = "Undo";
			// 
			// redoTool
			// 
			this.redoTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.redoTool.Image = Properties.Resources.arrow_turn_right;
			this.redoTool.ImageTransparentColor = Color.Magenta;
			this.redoTool.Name = "redoTool";
			this.redoTool.Size = new Size(23, 22);
			this.redoTool.Text = "Redo";
			// 
			// cutTool
			// 
			this.cutTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.cutTool.Image = Properties.Resources.cut;
			this.cutTool.ImageTransparentColor = Color.Magenta;
			this.cutTool.Name = "cutTool";
			this.cutTool.Size = new Size(23, 22);
			this.cutTool.Text = "Cut";
			// 
			// copyTool
			// 
			this.copyTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.copyTool.Image = Properties.Resources.page_white_copy;
			this.copyTool.ImageTransparentColor = Color.Magenta;
			this.copyTool.Name = "copyTool";
			this.copyTool.Size = new Size(23, 22);
			this.copyTool.Text = "Copy";
			// 
			// pasteTool
			// 
			this.pasteTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.pasteTool.Image = Properties.Resources.paste_plain;
			this.pasteTool.ImageTransparentColor = Color.Magenta;
			this.pasteTool.Name = "pasteTool";
			this.pasteTool.Size = new Size(23, 22);
			this.pasteTool.Text = "Paste";
			// 
			// newMenu
			// 
			this.newMenu.Image = Properties.Resources.page_white_code;
			this.newMenu.Name = "newMenu";
			this.newMenu.ShortcutKeys = Keys.Control | Keys.N;
			this.newMenu.Size = new Size(163, 22);
			this.newMenu.Text = "&New";
			// 
			// openMenu
			// 
			this.openMenu.Image = Properties.Resources.folder_page_white;
			this.openMenu.Name = "openMenu";
			this.openMenu.ShortcutKeys = Keys.Control | Keys.O;
			this.openMenu.Size = new Size(163, 22);
			this.openMenu.Text = "&Open...";
			// 
			// closeMenu
			// 
			this.closeMenu.Image = Properties.Resources.page_white_delete;
			this.closeMenu.Name = "closeMenu";
			this.closeMenu.Size = new Size(163, 22);
			this.closeMenu.Text = "Close";
			// 
			// saveMenu
			// 
			this.saveMenu.Enabled = false;
			this.saveMenu.Image = Properties.Resources.disk;
			this.saveMenu.Name = "saveMenu";
			this.saveMenu.ShortcutKeys = Keys.Control | Keys.S;
			this.saveMenu.Size = new Size(163, 22);
			this.saveMenu.Text = "Save";
			// 
			// saveAllMenu
			// 
			this.saveAllMenu.Enabled = false;
			this.saveAllMenu.Image = Properties.Resources.disk_multiple;
			this.saveAllMenu.Name = "saveAllMenu";
			this.saveAllMenu.Size = new Size(163, 22);
			this.saveAllMenu.Text = "Save all";
			// 
			// exitMenu
			// 
			this.exitMenu.Image = Properties.Resources.door_open;
			this.exitMenu.Name = "exitMenu";
			this.exitMenu.ShortcutKeys = Keys.Alt | Keys.F4;
			this.exitMenu.Size = new Size(163, 22);
			this.exitMenu.Text = "Exit";
			// 
			// undoMenu
			// 
			this.undoMenu.Image = Properties.Resources.arrow_turn_left;
			this.undoMenu.Name = "undoMenu";
			this.undoMenu.ShortcutKeys = Keys.Control | Keys.Z;
			this.undoMenu.Size = new Size(202, 22);
			this.undoMenu.Text = "Undo";
			// 
			// redoMenu
			// 
			this.redoMenu.Image = Properties.Resources.arrow_turn_right;
			this.redoMenu.Name = "redoMenu";
			this.redoMenu.ShortcutKeys = Keys.Control | Keys.Y;
			this.redoMenu.Size = new Size(202, 22);
			this.redoMenu.Text = "Redo";
			// 
			// cutMenu
			// 
			this.cutMenu.Image = Properties.Resources.cut;
			this.cutMenu.Name = "cutMenu";
			this.cutMenu.ShortcutKeys = Keys.Control | Keys.X;
			this.cutMenu.Size = new Size(202, 22);
			this.cutMenu.Text = "Cut";
			// 
			// copyMenu
			// 
			this.copyMenu.Image = Properties.Resources.page_white_copy;
			this.copyMenu.Name = "copyMenu";
			this.copyMenu.ShortcutKeys = Keys.Control | Keys.C;
			this.copyMenu.Size = new Size(202, 22);
			this.copyMenu.Text = "Copy";
			// 
			// pasteMenu
			// 
			this.pasteMenu.Image = Properties.Resources.paste_plain;
			this.pasteMenu.Name = "pasteMenu";
			this.pasteMenu.ShortcutKeys = Keys.Control | Keys.V;
			this.pasteMenu.Size = new Size(202, 22);
			this.pasteMenu.Text = "Paste";
			// 
			// closeContextTool
			// 
			this.closeContextTool.Image = Properties.Resources.page_white_delete;
			this.closeContextTool.Name = "closeContextTool";
			this.closeContextTool.Size = new Size(162, 22);
			this.closeContextTool.Text = "Close";
			// 
			// openSchemaContextTool
			// 
			this.openSchemaContextTool.Image = Properties.Resources.folder_table;
			this.openSchemaContextTool.Name = "openSchemaContextTool";
			this.openSchemaContextTool.Size = new Size(162, 22);
			this.openSchemaContextTool.Text = "Open schema...";
			// 
			// openStyleContextTool
			// 
			this.openStyleContextTool.Image = Properties.Resources.folder_star;
			this.openStyleContextTool.Name = "openStyleContextTool";
			this.openStyleContextTool.Size = new Size(162, 22);
			this.openStyleContextTool.Text = "Open style...";
			// 
			// applyStyleContextTool
			// 
			this.applyStyleContextTool.Image = Properties.Resources.page_white_star;
			this.applyStyleContextTool.Name = "applyStyleContextTool";
			this.applyStyleContextTool.Size = new Size(162, 22);
			this.applyStyleContextTool.Text = "Apply style...";
			// 
			// MasterView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(632, 491);
			this.Controls.Add(this.containerMain);
			this.Controls.Add(this.tools);
			this.Controls.Add(this.status);
			this.Controls.Add(this.menu);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menu;
			this.Name = "MasterView";
			this.Text = "Seldenor's XML Editor";
			this.WindowState = FormWindowState.Maximized;
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.tools.ResumeLayout(false);
			this.tools.PerformLayout();
			this.containerMain.Panel1.ResumeLayout(false);
			this.containerMain.Panel2.ResumeLayout(false);
			this.containerMain.ResumeLayout(false);
			this.containerLeft.Panel1.ResumeLayout(false);
			this.containerLeft.Panel2.ResumeLayout(false);
			this.containerLeft.ResumeLayout(false);
			this.treeContextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}

}
