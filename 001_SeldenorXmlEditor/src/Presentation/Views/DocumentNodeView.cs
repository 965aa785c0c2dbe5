using System.ComponentModel;
using System.Windows.Forms;
using Seldenor.XmlEditor.Presentation.Presenters;

namespace Seldenor.XmlEditor.Presentation.Views
{
	/// <summary>
	/// The tree node of a document, with a child node for its schema and one for its style sheet.
	/// Each node's Tag is the presenter of its file.
	/// </summary>
	public class DocumentNodeView : TreeNode
	{
		public DocumentNodeView(DocumentPresenter presenter)
		{
			Presenter = presenter;
			Tag = presenter;
			presenter.PropertyChanged += OnPresenterPropertyChanged;
			UpdateNodes();
		}

		public DocumentPresenter Presenter { get; private set; }

		/// <summary>
		/// Stops following the presenter, before the node leaves the tree.
		/// </summary>
		public void DetachPresenter()
		{
			Presenter.PropertyChanged -= OnPresenterPropertyChanged;
		}

		private void OnPresenterPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "Name":
				case "FullPath":
				case "Schema":
				case "Style":
					UpdateNodes();
					break;
			}
		}

		private void UpdateNodes()
		{
			Text = Presenter.Name;
			ToolTipText = Presenter.FullPath;
			Nodes.Clear();
			AddChildNode(Presenter.Schema, "schema");
			AddChildNode(Presenter.Style, "style");
			Expand();
		}

		private void AddChildNode(DocumentPresenterBase child, string imageKey)
		{
			if (child == null) return;

			var node = new TreeNode(child.Name);
			node.Tag = child;
			node.ToolTipText = child.FullPath;
			node.ImageKey = imageKey;
			node.SelectedImageKey = imageKey;
			node.ContextMenuStrip = ContextMenuStrip;
			Nodes.Add(node);
		}
	}
}
